using UnityEngine;

/// <summary>
/// キャラクター移動管理
/// </summary>
public class CharacterMove : MonoBehaviour {

    /// <summary>
    /// 移動の種類
    /// </summary>
    public enum MOVE_TYPE {
        /// <summary>移動速度0（立ち止まり）</summary>
        WALK,
        /// <summary>走り</summary>
        RUN,
    }

    /// <summary>基本の移動速度</summary>
    public float DefaultMoveSpeed;

    /// <summary>
    /// 現在の移動の種類
    /// </summary>
    public MOVE_TYPE CurrentMoveType {
        get;
        set;
    }
}
