using UnityEngine;

/// <summary>
/// アニメーション管理
/// </summary>
public class AnimationBase : MonoBehaviour {

    /// <summary>
    /// 通常待機
    /// </summary>
    public void PlayNatural() {
        crossFade("Natural");
    }

    /// <summary>
    /// 走り
    /// </summary>
    public void PlayRun() {
        crossFade("Run");
    }

    /// <summary>
    /// 抜刀待機
    /// </summary>
    public void PlayBattleWait() {
        crossFade("BattleWait");
    }

    /// <summary>
    /// 抜刀走り
    /// </summary>
    public void PlayBattleRun() {
        crossFade("BattleRun");
    }

    /// <summary>
    /// オブジェクトのアニメーションを指定したクリップに切り替える
    /// </summary>
    private void crossFade(string clip) {
        GetComponent<Animation>().CrossFade(clip);
    }
}
