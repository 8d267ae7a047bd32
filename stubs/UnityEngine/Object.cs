// ゲームエンジン（UnityEngine）の代役：エンジンが扱うオブジェクトの基底。
namespace UnityEngine {

    /// <summary>
    /// エンジンが扱うオブジェクト
    /// </summary>
    public class Object {
        /// <summary>破棄済みかどうか</summary>
        private bool destroyed = false;

        /// <summary>
        /// 破棄する。フレームを回さないので、コンポーネントはその場でオブジェクトから外す
        /// </summary>
        public static void Destroy(Object obj) {
            Component component = obj as Component;
            if (component != null) {
                component.gameObject.RemoveComponent(component);
            }
            obj.destroyed = true;
        }

        /// <summary>
        /// null か破棄済みなら false
        /// </summary>
        public static implicit operator bool(Object obj) {
            return obj is not null && !obj.destroyed;
        }
    }
}
