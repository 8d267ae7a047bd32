using UnityEngine;

/// <summary>
/// メッシュマージ管理
/// </summary>
public class SkinMerge : MonoBehaviour {

    /// <summary>
    /// キャラクターのメッシュをマージ中かどうか
    /// </summary>
    public bool IsMerging {
        get;
        set;
    }
}
