using UnityEngine;

/// <summary>  
/// プレイヤーのモブ情報取得インターフェース  
/// </summary>  
public interface IPlayerActionManager {

    /// <summary>
    /// ステータス
    /// </summary>
    PlayerStatus PlayerStatus {
        // Read-only access to the player's status for code that handles players and mobs
        // separately.
        get;
    }

}
