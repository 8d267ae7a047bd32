/*
 * Base MonoBehaviour for a character's actions. Awake caches the transform, the required
 * CharacterMove and an AnimationBase, while the damage, abnormal-state, death, respawn and clone
 * hooks are empty virtuals for subclasses. SetBattleManager attaches the BattleManagerBase whose
 * unsheathe flag moveAnimationCheck combines with the move type and ghost state to pick one of
 * four animations. Reading IsGhost can add or re-initialise a GhostPlayer component as a side
 * effect. DamageShake is a coroutine that jiggles the skinned mesh children and then snaps them
 * back.
 */
using System.Collections;
using System.Collections.Generic;
using Toram.Common;
using Toram.Common.Field;
using Toram.Common.Rooms;
using UnityEngine;

/// <summary>
/// キャラ操作管理
/// </summary>
[RequireComponent(typeof(CharacterMove))]		// CharacterMoveコンポーネントを必須
public class CharacterActionManager : MonoBehaviour
{
    /// <summary>キャラクター用トランスフォーム情報</summary>
    protected Transform charaTransform;
    /// <summary>キャラクター移動管理</summary>
    protected CharacterMove charaMove;
    /// <summary>バトルマネージャ</summary>
    protected BattleManagerBase battleManager;
	/// <summary>アニメーション管理</summary>
    protected AnimationBase charaAnimation;

    /// <summary>ダメージ振動対象</summary>
    private List<Transform> damageShakeChiled = null;
    /// <summary>ゴースト処理</summary>
    private GhostPlayer ghostPlayer = null;

    /// <summary>キャラクター体長取得</summary>
    public virtual float Size { get { return 0f; } }

    /// <summary>ゴースト状態かどうか</summary>
    public bool IsGhost {
        get {
            // A ghost needs both a dungeon room and a dead or locally dead character; a dead
            // character in any other room type is not a ghost.
            bool ret = Singleton<FieldManager>.Instance.RoomType == FieldRoomType.Dungeon && IsDeadOrLocalDead;
            if(ret)
            {
                // 紐付くべきコンポーネントは記録し、みつからなければ、追加
                if (ghostPlayer == null)
                {
                    // On the first read of a ghost phase, an existing GhostPlayer is reused,
                    // otherwise a new one is added; the reference stays cached until the character
                    // stops being a ghost.
                    ghostPlayer = gameObject.GetComponent<GhostPlayer>();
                    if (ghostPlayer == null)
                    {
                        ghostPlayer = gameObject.AddComponent<GhostPlayer>();
                    }
                    else
                    {
                        // 紐付けただけだと、初期化されていないため初期化を走らせる
                        ghostPlayer.Start();
                    }
                }
                else
                {
                    // 一度 ゴーストではなくなり紐付けがはずれているかもしれないため。
                    ghostPlayer.CheckGhost();
                }
            }
            else
            {
                // ゴーストではなくなったら外す
                if (ghostPlayer != null) {
                    // Only the cached reference is dropped; the component stays on the object,
                    // which is why the next ghost phase finds it through GetComponent and calls
                    // Start on it again.
                    ghostPlayer = null;
                }
            }
            return ret;
        }
    }

    /// <summary>仮死状態どうか</summary>
    public bool IsApparentDeath {
        get;
        protected set;
    }

    /// <summary>
    /// 死亡しているかどうか
    /// </summary>
    public virtual bool IsLocalDead { get { return false; } }
    /// <summary>
    /// 死亡しているかどうか
    /// </summary>
    public virtual bool IsDead { get { return false; } }
    /// <summary>
    /// 死亡しているかどうか
    /// </summary>
    public bool IsDeadOrLocalDead { get { return IsLocalDead | IsDead; } }
    /// <summary>
    /// 存在しているかどうか
    /// </summary>
    public bool IsValid { get; protected set; }
    /// <summary>
    /// バトル管理情報
    /// </summary>
    public BattleManagerBase BattleManager { get { return battleManager; } }

	/// <summary>キャラの移動速度（ScriptableObjects.AnimationDataで移動速度変化にも対応している）</summary>
	public virtual float MoveSpeed { get { return charaMove.DefaultMoveSpeed; } }
	
    /// <summary>
    /// 処理開始時に呼び出す
    /// </summary>
    protected virtual void Awake() {
        // RequireComponent guarantees CharacterMove, but charaAnimation is null if the object has
        // no AnimationBase.
        charaTransform = transform;
        charaMove = GetComponent<CharacterMove>();
        charaAnimation = GetComponent<AnimationBase>();
        IsValid = true;
    }

	/// <summary>
	/// 移動アニメーションチェック
	/// </summary>
	protected virtual void moveAnimationCheck() {
        // battleManager is only assigned in SetBattleManager, so that must have run before this
        // method is called.
        bool isUnsheathe = battleManager.IsUnsheathe;

        // ゴーストは抜刀状態にしない
        if(IsGhost) {
            isUnsheathe = false; 
        }

        // WALK picks battle wait or natural, and every other move type picks battle run or run; a
        // dungeon ghost always gets the sheathed animation of the pair.
        if (charaMove.CurrentMoveType == CharacterMove.MOVE_TYPE.WALK)		// 移動速度が0(Walk)なら、BattleWait
		{
			if (isUnsheathe)    charaAnimation.PlayBattleWait();	
			else                charaAnimation.PlayNatural();
		}
		else
		{
			if (isUnsheathe)    charaAnimation.PlayBattleRun();	
			else                charaAnimation.PlayRun();
		}
	}

    /// <summary>
    /// バトル管理情報設定
    /// </summary>
    /// <typeparam name="T">バトル管理型</typeparam>
    public void SetBattleManager<T>() where T : BattleManagerBase {
        // The is-check also matches a subclass of T, so a current manager derived from T is kept
        // and no component is added.
        if(battleManager is T) return;
        if(battleManager != null) Destroy(battleManager);
        // Keep the added component itself: Destroy is deferred, so GetComponent could still
        // return the old manager.
        battleManager = gameObject.AddComponent<T>();
    }

    /// <summary>
    /// 無効化
    /// </summary>
    public void Invalidation() {
        IsValid = false;
    }

    /// <summary>
    /// 有効化
    /// </summary>
    public void Validation() {
        IsValid = true;
    }

    /// <summary>
    /// ダメージ通知
    /// </summary>
    public virtual void Damaged(GameObject actor, SkillActionBase action, SkillDamageData damageData, byte id) {
    }

    /// <summary>
    /// ダンジョンダメージ情報通知
    /// </summary>
    public virtual void DungeonDamage(byte senderType, int senderId, byte trapId, DungeonEventType eventType, GameObject trapObject) {
    }

    /// <summary>
    /// イベントダメージ情報通知
    /// </summary>
    public virtual void EventDamage(int damage, byte state, byte flag, bool popFlag) {
    }

    /// <summary>
    /// アビリティステート付与
    /// </summary>
    /// <param name="actor">アビリティステート付与キャラ</param>
    /// <param name="type">アビリティステートタイプ</param>
    /// <param name="time">スキル時間</param>
    /// <param name="resist">状態異常耐性</param>
    /// <param name="force">強制付与かどうか</param>
    /// <returns>状態変化を解除したらtrue</returns>
    public virtual bool AddAbnormalState(GameObject actor, AbnormalType type, float time, float resist, bool force) {
        return false;
    }

    /// <summary>
    /// アビリティステート付与
    /// </summary>
    /// <param name="type">アビリティステートタイプ</param>
    /// <param name="time">スキル時間</param>
    /// <param name="resist">状態異常耐性</param>
    public virtual void AddAbnormalState(AbnormalType type, float time, float resist) {
    }

    /// <summary>
    /// アビリティステート付与
    /// </summary>
    public virtual void AddEventAbnormal(byte abnormalState, short state, float stateTime, bool popLabelFlag) {
    }

    /// <summary>
    /// ダメージ振動
    /// </summary>
    /// <param name="power">振動パワー</param>
    /// <param name="rate">振動単位</param>
    /// <param name="dir">振動方向</param>
    public IEnumerator DamageShake(float power, float rate, Vector3 dir) {
        // The shaken children are collected once, on the first call, and cached, so skinned mesh
        // children added later are never shaken.
        if (damageShakeChiled == null) {
            damageShakeChiled = new List<Transform>();
            foreach (Transform child in charaTransform) {
                if (child.parent == transform && child.GetComponent<SkinnedMeshRenderer>() != null) {
                    damageShakeChiled.Add(child);
                }
            }
        }
        float shakePower = power;
        float pos = 0.0f;
        float addShakePower = -1.0f;
        // 4.5 oscillations per second, expressed in radians per second.
        float roopSpeed = 4.5f * 2f * Mathf.PI;
        float time = 0;
        while (shakePower > 0f) {
            time += Time.deltaTime;
            pos = shakePower * Mathf.Sin(roopSpeed * time);
            foreach (Transform moveTrance in damageShakeChiled) {
                // Unity's bool conversion skips children destroyed while the coroutine is running.
                if (moveTrance) {
                    moveTrance.position = charaTransform.position + (pos * dir);
                }
            }
            // Amplitude falls by 2 per second, so power 1 shakes for about 0.5 s, roughly 2.25
            // swings; power 0 or below skips the loop entirely.
            shakePower += addShakePower * Time.deltaTime * 2f;
            yield return 0;
        }
        // Once the amplitude reaches zero, each child is placed back at the character's world
        // position.
        foreach (Transform moveTrance in damageShakeChiled) {
            if (moveTrance) {
                moveTrance.position = charaTransform.position;
            }
        }
    }

    /// <summary>
    ///
    /// 死亡処理
    ///
    /// </summary>
    public virtual void OnDead() {
    }

    /// <summary>
    ///
    /// リスポーン
    ///
    /// </summary>
    public virtual void OnRespawn() {
    }

    /// <summary>
    ///
    /// 初回エネミーコンタクト時 エフェクト処理
    ///
    /// </summary>
    /// <param name="actor"></param>
    public virtual void FirstEnemyContact(GameObject actor) {
    }

    /// <summary>
    ///
    /// 消えるオブジェクト
    ///
    /// </summary>
    /// <param name="actor"></param>
    public virtual void VanishingObject(GameObject actor) {
    }

    /// <summary>
    ///
    /// 部位破壊用素材 複製
    ///
    /// </summary>
    public virtual GameObject CloneCharacter() {
        return null;
    }
}
