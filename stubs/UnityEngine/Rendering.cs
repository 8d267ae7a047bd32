// ゲームエンジン（UnityEngine）の代役：メッシュの描画とその材質、色、アニメーション再生。描画も再生もしない。
namespace UnityEngine {

    /// <summary>
    /// 色
    /// </summary>
    public struct Color {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a) {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    /// <summary>
    /// 材質
    /// </summary>
    public class Material {
        /// <summary>色（初期値は不透明の白）</summary>
        public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
    }

    /// <summary>
    /// ボーンで変形するメッシュの描画
    /// </summary>
    public class SkinnedMeshRenderer : Component {
        /// <summary>材質</summary>
        public Material material { get; set; } = new Material();
    }

    /// <summary>
    /// アニメーション再生
    /// </summary>
    public class Animation : Component {
        /// <summary>再生中のクリップ名</summary>
        private string playing = null;

        /// <summary>
        /// 指定したクリップに切り替える
        /// </summary>
        public void CrossFade(string animation) {
            playing = animation;
        }

        /// <summary>
        /// 指定したクリップを再生中かどうか
        /// </summary>
        public bool IsPlaying(string name) {
            // True for the last name given to CrossFade, even when no such clip exists; Unity
            // reports whether that clip is actually playing.
            return playing == name;
        }
    }
}
