/*
 * Base for objects that convert to and from a Dictionary<object, object> payload. Subclasses
 * implement SetValue and GetValue and report failure through SetErrorMessage, which clears
 * IsValid. The dictionary constructor runs SetValue and throws if IsValid ended false. Static
 * helpers turn a dictionary of item dictionaries into a typed array, and an array back into a
 * dictionary keyed by position.
 */
using System;
using System.Collections.Generic;

namespace Garnorex.Photon.UnityHash
{
    public abstract class UnityHashBase
    {
        private string errorMessage;

        public abstract byte Code { get; }
        public abstract bool SetValue(Dictionary<object, object> parameters);
        public abstract Dictionary<object, object> GetValue();

        public bool IsValid { get; protected set; }

        /// <summary>
        /// クラスをインスタンス化
        /// </summary>
        public UnityHashBase()
        {
            IsValid = true;
        }

        /// <summary>
        /// クラスを初期化しUnityHashをセットする
        /// </summary>
        /// <param name="parameters">パラメータ</param>
        public UnityHashBase(Dictionary<object, object> parameters)
            : this()
        {
            // Success is judged by IsValid alone, which a subclass clears through SetErrorMessage.
            SetValue(parameters);

            if (!IsValid) //初期化に失敗すると IsValid  が falseになる
                throw new Exception("UnityHashBase SetValueErr:" + Code);
        }

        /// <summary>
        /// エラーメッセージをセットしIsValidをfalseにする
        /// </summary>
        protected void SetErrorMessage(string errorMessage)
        {
            SetErrorMessage(false, errorMessage);
        }

        /// <summary>
        /// エラーメッセージをセットしIsValidをセットする
        /// </summary>
        protected void SetErrorMessage(bool valid, string errorMessage)
        {
            // The two-argument form can record a message while leaving IsValid true.
            IsValid = valid;

            this.errorMessage = errorMessage;
        }

        /// <summary>
        /// エラーメッセージを取得
        /// </summary>
        public string GetErrorMessage()
        {
            // Callers always get a string, never null.
            if (errorMessage == null)
                return string.Empty;

            return errorMessage;
        }

        /// <summary>
        /// 配列で取得マイグレーション用
        /// </summary>
        public static T[] GetArray<T>(T item) where T : UnityHashBase, new()
        {
            // Wraps one item as a single-element array.
            if (item == null)
                return null;

            return new[] { item };
        }

        /// <summary>
        /// 配列で取得
        /// </summary>
        public static T[] GetArray<T>(Dictionary<object, object> unityHash) where T : UnityHashBase, new()
        {
            if (unityHash == null)
                return null;

            if (unityHash.Count == 0)
                return null;

            var list = new List<T>();

            // Each value must be a Dictionary<object, object>, or the cast throws. An item whose
            // SetValue fails is still added, so callers should check IsValid on each item.
            foreach (Dictionary<object, object> rawItem in unityHash.Values)
            {
                var item = new T();
                item.SetValue(rawItem);
                list.Add(item);
            }

            return list.ToArray();
        }

        /// <summary>
        /// 配列をunityHashにして取得
        /// </summary>
        public static Dictionary<object, object> GetUnityHash<T>(T[] array) where T : UnityHashBase
        {
            if (array == null)
                return null;

            var unityHash = new Dictionary<object, object>();

            byte byteKey;
            int intKey;

            // Fewer than 255 items get byte keys: 3 items give (byte)0, 1, 2. With 255 or more,
            // keys are ints: 300 items give 0 to 299. Readers must accept either key type.
            if (array.Length < byte.MaxValue)
            {
                byteKey = 0;
                foreach (var item in array)
                {
                    unityHash.Add(byteKey++, item.GetValue());
                }
            }
            else
            {
                intKey = 0;
                foreach (var item in array)
                {
                    unityHash.Add(intKey++, item.GetValue());
                }
            }
            return unityHash;
        }
    }
}
