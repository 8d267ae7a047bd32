/*
 * Attaches a shield model to a merged character. Initialize records the SkinMerge, the model id
 * and the direct children of the model's "Player" node, and it must run before the first Update.
 * Once merging ends, Update parents this object under the character's "W_shield" node with a fixed
 * offset, and LateUpdate zeroes the local pose of the recorded bones every frame.
 */
using System.Collections.Generic;
using UnityEngine;
using Toram.Common.Field;

/// <summary>
/// 盾特定エフェクト用オブジェクト
/// </summary>
public class LeftHandWeapon : MonoBehaviour {
    /// <summary>メッシュマージ管理クラス</summary>
    private SkinMerge skinMerge = null;
    /// <summary>構成しているオブジェクトの検出</summary>
    private List<Transform> boneList = new List<Transform>();
    /// <summary>盾表示制御</summary>
    private bool handOn = false;

    /// <summary>盾のID</summary>
    private int modelId = -1;

    /// <summary>
    /// 初期化
    /// </summary>
    /// <param name="skin"></param>
    /// <param name="id"></param>
    public void Initialize(SkinMerge skin, int id) {
        skinMerge = skin;
        modelId = id;
        handOn = false;
        Transform trans = transform.FindChild("Player");
        boneList.Clear();
        for (int i = 0; i < trans.transform.childCount; ++i) {
            boneList.Add(trans.transform.GetChild(i));
        }
    }
    /// <summary>
    /// 初期設定
    /// </summary>
    private void Update() {
        // handOn is set before the lookups, so if "Player" or "W_shield" is missing, the attach is
        // not retried.
        if (skinMerge.IsMerging == false && handOn == false) {
            handOn = true;
            Transform parent = skinMerge.transform.FindChild("Player");
            if (parent != null) {
                Transform trans = parent.FindChild("W_shield");
                if (trans != null) {
                    gameObject.transform.parent = trans;
                    gameObject.transform.localScale = Vector3.one;
                    gameObject.transform.localPosition = new Vector3(0, -0.2f, 0.2f);
                    gameObject.transform.localRotation = Quaternion.Euler(0, 180, 180);
                }
            }
        }
    }
    /// <summary>
    /// 盾モデル位置 初期化
    /// </summary>
    private void LateUpdate() {
        // Runs after animation each frame, so any animated offset on these bones is discarded.
        foreach (Transform trans in boneList) {
            trans.localPosition = Vector3.zero;
            trans.localRotation = Quaternion.identity;
        }
    }
}
