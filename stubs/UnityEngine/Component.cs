// ゲームエンジン（UnityEngine）の代役：オブジェクトに付ける部品とスクリプト、必須部品の指定。
using System;

namespace UnityEngine {

    /// <summary>
    /// オブジェクトに付ける部品
    /// </summary>
    public class Component : Object {
        /// <summary>付いているオブジェクト</summary>
        public GameObject gameObject { get; internal set; }

        /// <summary>付いているオブジェクトの位置、親子関係</summary>
        public Transform transform { get { return gameObject.transform; } }

        /// <summary>
        /// 同じオブジェクトのコンポーネントを取得する
        /// </summary>
        public T GetComponent<T>() where T : Component {
            return gameObject.GetComponent<T>();
        }
    }

    /// <summary>
    /// スクリプトの基底
    /// </summary>
    public class MonoBehaviour : Component {
    }

    /// <summary>
    /// 追加する時に必ず一緒に追加するコンポーネント
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute {
        /// <summary>必須のコンポーネントの型</summary>
        public Type RequiredType { get; private set; }

        /// <summary>
        /// Unity's RequireComponent also has constructors that take two or three types; this stub
        /// takes one.
        /// </summary>
        public RequireComponent(Type requiredType) {
            RequiredType = requiredType;
        }
    }
}
