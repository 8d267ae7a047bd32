using UnityEngine;

/// <summary>
/// モブAIの基底
/// </summary>
public abstract class MobAIBase : MonoBehaviour {
}
