/*
 * Makes a character semi-transparent. Start collects the SkinnedMeshRenderer of each direct child,
 * not deeper descendants or the object itself, and CheckGhost sets the alpha of each one's
 * material to GhostAlpha. The other color channels are kept. CheckGhost can be called again later
 * to restore an alpha that was changed from outside.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ゴースト表示（キャラクターを半透明にする）
/// </summary>
public class GhostPlayer : MonoBehaviour {
    /// <summary>ゴースト時の透明度</summary>
    public const float GhostAlpha = 0.5f;

    /// <summary>半透明にする描画</summary>
    private List<SkinnedMeshRenderer> ghostRenderers = new List<SkinnedMeshRenderer>();

    /// <summary>
    /// 初期化：直下の子のメッシュを集め、半透明にする
    /// </summary>
    public void Start() {
        ghostRenderers.Clear();
        foreach (Transform child in transform) {
            SkinnedMeshRenderer renderer = child.GetComponent<SkinnedMeshRenderer>();
            if (renderer != null) {
                ghostRenderers.Add(renderer);
            }
        }
        CheckGhost();
    }

    /// <summary>
    /// 半透明が外れていたら戻す
    /// </summary>
    public void CheckGhost() {
        foreach (SkinnedMeshRenderer renderer in ghostRenderers) {
            // Color is a struct, so it is copied out, changed and assigned back; changing it in
            // place would not reach the material.
            Color color = renderer.material.color;
            color.a = GhostAlpha;
            renderer.material.color = color;
        }
    }
}
