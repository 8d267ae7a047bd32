// ゲームエンジン（UnityEngine）の代役：エンジンが扱うオブジェクトの基底。
namespace UnityEngine {

    /// <summary>
    /// エンジンが扱うオブジェクト
    /// </summary>
    public class Object {
        /// <summary>破棄済みかどうか</summary>
        private bool destroyed = false;

        /// <summary>
        /// 破棄する。エンジンと同じく、コンポーネントはフレームの終わりまでオブジェクトに付いたまま残る
        /// （代役はフレームを回さないので外れない）
        /// </summary>
        public static void Destroy(Object obj) {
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
