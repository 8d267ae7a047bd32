/*
 * Tests CharacterActionManager through TestCharacter, a subclass that lets a test set the death
 * state and run the movement-animation check. Each test builds a fresh character with
 * createCharacter. The character has a root with Animation and AnimationBase, a body child with a
 * SkinnedMeshRenderer and a weapon child without one. The tests share the FieldManager singleton
 * and Time.deltaTime, so each test sets the values it relies on.
 */
using System.Collections;
using Toram.Common;
using Toram.Common.Field;
using Toram.Common.Rooms;
using UnityEngine;
using Xunit;

/// <summary>
/// CharacterActionManagerのテスト（フィールド管理と Time.deltaTime を使うので並列にしない）
/// </summary>
[Collection("EngineState")]
public class CharacterActionManagerTests {

    /// <summary>
    /// ゲーム側のキャラクター：死亡状態を持ち、移動アニメーションチェックを呼べる
    /// </summary>
    public class TestCharacter : CharacterActionManager {
        /// <summary>
        /// Backs the IsDead override so a test can switch death on and off.
        /// </summary>
        public bool Dead;
        public override bool IsDead { get { return Dead; } }
        /// <summary>
        /// Exposes moveAnimationCheck so a test can run one check directly.
        /// </summary>
        public void CheckAnimation() { moveAnimationCheck(); }
    }

    /// <summary>別のバトル管理</summary>
    public class OtherBattleManager : BattleManagerBase {
    }

    /// <summary>
    /// Animation、AnimationBase、キャラクターと、メッシュのある体、メッシュのない武器を持つキャラクターを作る
    /// </summary>
    private static TestCharacter createCharacter() {
        var chara = new GameObject("chara");
        chara.AddComponent<Animation>();
        chara.AddComponent<AnimationBase>();
        var body = new GameObject("body");
        body.AddComponent<SkinnedMeshRenderer>();
        body.transform.parent = chara.transform;
        // Has no renderer, so the shake test can show that only children with meshes move.
        new GameObject("weapon").transform.parent = chara.transform;
        // Added last, after the children exist; the stub's AddComponent runs Awake and Start at
        // once, so any child lookup in them finds body and weapon.
        return chara.AddComponent<TestCharacter>();
    }

    [Fact]
    public void AwakeJoinsRequiredMoveAndValidationSwitches() {
        TestCharacter chara = createCharacter();
        chara.GetComponent<CharacterMove>().DefaultMoveSpeed = 3.5f;
        // MoveSpeed follows the DefaultMoveSpeed set on the CharacterMove that was added with the
        // manager.
        Assert.Equal(3.5f, chara.MoveSpeed);

        // Valid from the start; Invalidation and Validation switch the state back and forth.
        Assert.True(chara.IsValid);
        chara.Invalidation();
        Assert.False(chara.IsValid);
        chara.Validation();
        Assert.True(chara.IsValid);
    }

    [Fact]
    public void SetBattleManagerKeepsSameTypeAndReplacesOther() {
        TestCharacter chara = createCharacter();
        chara.SetBattleManager<BattleManagerBase>();
        BattleManagerBase first = chara.BattleManager;
        chara.SetBattleManager<BattleManagerBase>();
        // A second call with the same type keeps the first instance rather than making a new one.
        Assert.Same(first, chara.BattleManager);

        chara.SetBattleManager<OtherBattleManager>();
        Assert.IsType<OtherBattleManager>(chara.BattleManager);
        // The replaced manager has been destroyed: Assert.False uses Object's bool conversion,
        // which is false once Destroy has run.
        Assert.False(first);
        // The new manager is a component on the character's own object.
        Assert.Same(chara.BattleManager, chara.GetComponent<OtherBattleManager>());
    }

    /// <summary>
    /// When the character is a ghost, the unsheathed state is ignored: in the last two rows WALK
    /// gives Natural and RUN gives Run.
    /// </summary>
    [Theory]
    [InlineData(CharacterMove.MOVE_TYPE.WALK, false, false, "Natural")]
    [InlineData(CharacterMove.MOVE_TYPE.WALK, true, false, "BattleWait")]
    [InlineData(CharacterMove.MOVE_TYPE.RUN, false, false, "Run")]
    [InlineData(CharacterMove.MOVE_TYPE.RUN, true, false, "BattleRun")]
    [InlineData(CharacterMove.MOVE_TYPE.WALK, true, true, "Natural")]
    [InlineData(CharacterMove.MOVE_TYPE.RUN, true, true, "Run")]
    public void MoveAnimationFollowsMoveTypeAndUnsheathe(CharacterMove.MOVE_TYPE moveType, bool unsheathe, bool ghost, string clip) {
        // Dungeon is set because the ghost rows need it; the singleton keeps this value for later
        // tests.
        Singleton<FieldManager>.Instance.RoomType = FieldRoomType.Dungeon;
        TestCharacter chara = createCharacter();
        chara.Dead = ghost;
        chara.SetBattleManager<BattleManagerBase>();
        chara.BattleManager.IsUnsheathe = unsheathe;
        chara.GetComponent<CharacterMove>().CurrentMoveType = moveType;

        chara.CheckAnimation();

        // In the stub, IsPlaying is true for the last clip passed to CrossFade.
        Assert.True(chara.GetComponent<Animation>().IsPlaying(clip));
    }

    [Fact]
    public void IsGhostOnlyInDungeonWhileDead() {
        TestCharacter chara = createCharacter();
        Material body = chara.transform.FindChild("body").GetComponent<SkinnedMeshRenderer>().material;
        chara.Dead = true;
        Singleton<FieldManager>.Instance.RoomType = FieldRoomType.Field;
        // Dead in an ordinary field is not a ghost.
        Assert.False(chara.IsGhost);

        Singleton<FieldManager>.Instance.RoomType = FieldRoomType.Dungeon;
        chara.Dead = false;
        Assert.False(chara.IsGhost);
        // Reading IsGhost while alive does not add a GhostPlayer.
        Assert.Null(chara.GetComponent<GhostPlayer>());

        chara.Dead = true;
        Assert.True(chara.IsGhost);
        // The first true reading added a GhostPlayer, whose Start ran at once and set the body's
        // alpha to GhostAlpha.
        GhostPlayer ghost = chara.GetComponent<GhostPlayer>();
        Assert.Equal(GhostPlayer.GhostAlpha, body.color.a);

        // Makes the body opaque again from outside; the next IsGhost read restores the alpha
        // through the same GhostPlayer instead of adding another one.
        body.color = new Color(1f, 1f, 1f, 1f);
        Assert.True(chara.IsGhost);
        Assert.Same(ghost, chara.GetComponent<GhostPlayer>());
        Assert.Equal(GhostPlayer.GhostAlpha, body.color.a);
    }

    [Fact]
    public void DamageShakeMovesMeshChildrenAndEndsOnRoot() {
        TestCharacter chara = createCharacter();
        // A nonzero root position shows that the body ends back at the root's position, not at the
        // origin.
        chara.transform.localPosition = new Vector3(1f, 2f, 3f);
        Transform body = chara.transform.FindChild("body");
        Transform weapon = chara.transform.FindChild("weapon");
        weapon.localPosition = new Vector3(0f, 0.5f, 0f);
        Time.deltaTime = 0.05f;

        IEnumerator shake = chara.DamageShake(1f, 1f, new Vector3(0f, 1f, 0f));
        Assert.True(shake.MoveNext());
        // The direction is (0, 1, 0), so x stays at the root's 1 while y moves away from 2.
        Assert.Equal(1f, body.position.x);
        Assert.NotEqual(2f, body.position.y);
        int frames = 1;
        while (shake.MoveNext()) {
            frames++;
        }

        // About ten frames for these arguments at 0.05 s per frame; the check allows one either
        // way.
        Assert.InRange(frames, 9, 11);
        // The body ends at the root's position, which means its local position is zero again.
        Assert.Equal(chara.transform.position, body.position);
        // The weapon has no mesh, so its local offset is never touched.
        Assert.Equal(new Vector3(0f, 0.5f, 0f), weapon.localPosition);
    }
}
