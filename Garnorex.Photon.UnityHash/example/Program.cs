/*
 * Shows a class that converts to and from a UnityHash, a dictionary keyed by byte codes. ItemData
 * maps ItemId to key 0 and Count to key 1: SetValue reads them back and GetValue writes them. Main
 * turns three items into one UnityHash, prints its entry count and reads the items back with
 * GetArray. It then passes a hash without key 0 first through GetArray and then through the
 * dictionary constructor, and prints how each reports the failure.
 */
using System;
using System.Collections.Generic;

namespace Garnorex.Photon.UnityHash.Example
{
    /// <summary>
    /// アイテム情報（UnityHashBaseを継承する側の例）
    /// </summary>
    public class ItemData : UnityHashBase
    {
        /// <summary>アイテムID（必須）</summary>
        [UnityHash(Code = 0)]
        public int ItemId { get; set; }

        /// <summary>個数（任意、省略時は1）</summary>
        [UnityHash(Code = 1, IsOptional = true, Default = 1)]
        public int Count { get; set; }

        public override byte Code { get { return 10; } }

        /// <summary>
        /// クラスをインスタンス化
        /// </summary>
        public ItemData()
        {
        }

        /// <summary>
        /// クラスを初期化しUnityHashをセットする
        /// </summary>
        public ItemData(Dictionary<object, object> parameters)
            : base(parameters)
        {
        }

        /// <summary>
        /// UnityHashから値をセットする
        /// </summary>
        public override bool SetValue(Dictionary<object, object> parameters)
        {
            object value;
            // A missing key 0 is the only failure this method reports: it records the error and
            // returns false, leaving ItemId and Count unchanged.
            if (!parameters.TryGetValue((byte)0, out value))
            {
                SetErrorMessage("ItemId がありません");
                return false;
            }
            // This unboxes, so a value boxed as another type, such as a long, throws
            // InvalidCastException instead of returning false.
            ItemId = (int)value;
            // A missing key 1 gives 1, the same as Default on the attribute; for example, { 0: 7 }
            // yields ItemId 7 and Count 1.
            Count = parameters.TryGetValue((byte)1, out value) ? (int)value : 1;
            return true;
        }

        /// <summary>
        /// UnityHashにして取得
        /// </summary>
        public override Dictionary<object, object> GetValue()
        {
            // Always writes both keys, even when Count is the default 1.
            return new Dictionary<object, object> { { (byte)0, ItemId }, { (byte)1, Count } };
        }
    }

    public static class Program
    {
        public static void Main()
        {
            // 3件の配列をUnityHashにして、読み戻す
            var items = new[] { new ItemData { ItemId = 101, Count = 2 }, new ItemData { ItemId = 102, Count = 1 }, new ItemData { ItemId = 103, Count = 5 } };
            Dictionary<object, object> unityHash = UnityHashBase.GetUnityHash(items);
            Console.WriteLine("UnityHash: " + unityHash.Count + " 件");
            foreach (ItemData item in UnityHashBase.GetArray<ItemData>(unityHash))
            {
                Console.WriteLine("ItemId=" + item.ItemId + " Count=" + item.Count + " IsValid=" + item.IsValid);
            }

            // 必須のItemIdがないUnityHash
            var broken = new Dictionary<object, object> { { (byte)1, 3 } };
            // The broken item hash is wrapped under key 0 of an outer dictionary, so GetArray
            // reads it as the first element.
            ItemData failed = UnityHashBase.GetArray<ItemData>(new Dictionary<object, object> { { (byte)0, broken } })[0];
            Console.WriteLine("IsValid=" + failed.IsValid + " Error=" + failed.GetErrorMessage());
            try
            {
                // Any exception raised while building from the same broken hash is caught, and its
                // message is printed.
                new ItemData(broken);
            }
            catch (Exception e)
            {
                Console.WriteLine("Exception: " + e.Message);
            }
        }
    }
}
