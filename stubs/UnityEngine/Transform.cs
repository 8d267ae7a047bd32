// ゲームエンジン（UnityEngine）の代役：位置、回転、拡大と親子関係。
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

    /// <summary>
    /// 位置、回転、拡大と親子関係
    /// </summary>
    public class Transform : Component, IEnumerable {
        /// <summary>親</summary>
        private Transform parentTransform = null;
        /// <summary>直下の子</summary>
        private readonly List<Transform> children = new List<Transform>();

        /// <summary>親。設定すると子を移す</summary>
        public Transform parent {
            get { return parentTransform; }
            // Keeps localPosition, so the world position moves with the new parent; Unity's parent
            // setter keeps the world position and changes the local values.
            set {
                if (parentTransform != null) {
                    parentTransform.children.Remove(this);
                }
                parentTransform = value;
                if (value != null) {
                    value.children.Add(this);
                }
            }
        }

        /// <summary>直下の子の数</summary>
        public int childCount { get { return children.Count; } }

        /// <summary>親からの位置</summary>
        public Vector3 localPosition { get; set; } = Vector3.zero;

        /// <summary>親からの回転</summary>
        public Quaternion localRotation { get; set; } = Quaternion.identity;

        /// <summary>親からの拡大</summary>
        public Vector3 localScale { get; set; } = Vector3.one;

        /// <summary>ワールド位置（親の位置 + localPosition）</summary>
        public Vector3 position {
            // Adds local offsets only; Unity also applies each parent's rotation and scale.
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set {
                Vector3 origin = parentTransform == null ? Vector3.zero : parentTransform.position;
                localPosition = new Vector3(value.x - origin.x, value.y - origin.y, value.z - origin.z);
            }
        }

        /// <summary>
        /// 直下の子を取得
        /// </summary>
        public Transform GetChild(int index) {
            return children[index];
        }

        /// <summary>
        /// 直下の子を名前で探す。なければ null
        /// </summary>
        public Transform FindChild(string name) {
            return children.Find(child => child.gameObject.name == name);
        }

        /// <summary>
        /// 直下の子を列挙
        /// </summary>
        public IEnumerator GetEnumerator() {
            return children.GetEnumerator();
        }
    }
}
