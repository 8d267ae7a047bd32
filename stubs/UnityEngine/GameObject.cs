// ゲームエンジン（UnityEngine）の代役：コンポーネントを持つシーン上のオブジェクト。
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

    /// <summary>
    /// シーン上のオブジェクト
    /// </summary>
    public class GameObject : Object {
        /// <summary>付いているコンポーネント</summary>
        private readonly List<Component> components = new List<Component>();

        /// <summary>名前</summary>
        public string name { get; set; }

        /// <summary>位置、親子関係</summary>
        public Transform transform { get; private set; }

        /// <summary>
        /// 名前を付けて作る
        /// </summary>
        public GameObject(string name) {
            this.name = name;
            transform = (Transform)AddComponent(typeof(Transform));
        }

        /// <summary>
        /// コンポーネントを追加する
        /// </summary>
        public T AddComponent<T>() where T : Component {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>
        /// コンポーネントを追加する。RequireComponent で必須の型を先に追加し、Awake と Start を呼ぶ
        /// </summary>
        public Component AddComponent(Type componentType) {
            foreach (RequireComponent require in componentType.GetCustomAttributes(typeof(RequireComponent), true)) {
                if (GetComponent(require.RequiredType) == null) {
                    AddComponent(require.RequiredType);
                }
            }
            Component component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            invoke(component, "Awake");
            // Start runs at once, right after Awake; Unity calls Start later, just before the
            // component's first Update.
            invoke(component, "Start");
            return component;
        }

        /// <summary>
        /// コンポーネントを取得する。なければ null
        /// </summary>
        public T GetComponent<T>() where T : Component {
            return (T)GetComponent(typeof(T));
        }

        /// <summary>
        /// 指定した型のコンポーネントを取得する。なければ null
        /// </summary>
        private Component GetComponent(Type componentType) {
            return components.Find(componentType.IsInstanceOfType);
        }

        /// <summary>
        /// 付いている各コンポーネントの指定した名前のメソッドを呼ぶ
        /// </summary>
        public void SendMessage(string methodName) {
            // Calls the method only on components that have it and reports nothing when none does;
            // Unity's SendMessage by default logs an error when there is no receiver.
            foreach (Component component in components.ToArray()) {
                invoke(component, methodName);
            }
        }

        /// <summary>
        /// 引数なしのメソッドがあれば呼ぶ
        /// </summary>
        private static void invoke(Component component, string methodName) {
            MethodInfo method = component.GetType().GetMethod(methodName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (method != null) {
                method.Invoke(component, null);
            }
        }
    }
}
