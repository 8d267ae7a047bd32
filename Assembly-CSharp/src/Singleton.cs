/*
 * Gives each type T one shared instance, which the parameterless constructor creates on the first
 * read of Instance; every later read returns that same object.
 */
namespace Toram.Common {

    /// <summary>
    /// 唯一のインスタンスを持つクラス（最初に使う時に作る）
    /// </summary>
    /// <typeparam name="T">インスタンスの型</typeparam>
    public class Singleton<T> where T : class, new() {
        /// <summary>唯一のインスタンス</summary>
        private static T instance = null;

        /// <summary>
        /// インスタンス取得
        /// </summary>
        public static T Instance {
            get {
                if (instance == null) {
                    instance = new T();
                }
                return instance;
            }
        }
    }
}
