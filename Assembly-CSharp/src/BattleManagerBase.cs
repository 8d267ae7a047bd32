using UnityEngine;

/// <summary>
/// バトル管理
/// </summary>
public class BattleManagerBase : MonoBehaviour {

    /// <summary>
    /// 抜刀状態かどうか
    /// </summary>
    public bool IsUnsheathe {
        get;
        set;
    }
}
