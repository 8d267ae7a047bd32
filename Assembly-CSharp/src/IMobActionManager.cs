using UnityEngine;

/// <summary>  
/// モブの情報を取得するインターフェース  
/// </summary>  
public interface IMobActionManager {

    /// <summary>
    /// ステータス
    /// </summary>
    MobStatus MobStatus {
        get;
    }

    /// <summary>
    /// ステータスマスタ
    /// </summary>
    MobStatusMaster MobStatusMaster {
        get;
    }

    /// <summary>
    /// ステータス再計算処理
    /// </summary>
    IMobStatusCalculator MobBattleStatus {
        get;
    }

    /// <summary>
    /// 異常状態 
    /// </summary>
    AbnormalStateManager AbnormalStateManager {
        get;
    }

    /// <summary>
    /// ターゲット
    /// </summary>
    GameObject Target {
        get;
    }

    /// <summary>
    /// プレイヤーによって管理されているか
    /// </summary>
    bool IsPlayerManaged {
        get;
    }

    /// <summary>
    /// プレイヤーによって作られたモブか  
    /// </summary>
    bool IsPlayerCreated {
        get;
    }

    /// <summary>
    /// ボスかどうか
    /// </summary>
    bool IsBoss {
        // Implementers expose read-only state. Nothing in this interface allows the mob to be
        // modified.
        get;
    }

    /// <summary>
    /// HP状態取得 
    /// </summary>
    /// <returns>HP状態</returns>
    float GetHpPercent();

}
