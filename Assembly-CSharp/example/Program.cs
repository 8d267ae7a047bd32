/*
 * Stands in for the engine's frame loop and drives game scripts by hand, printing what they
 * report. It builds a character and then steps the DamageShake coroutine one frame per MoveNext at
 * a fixed frame time. Next it ticks a shield's LeftHandWeapon through Update and LateUpdate while
 * SkinMerge goes from merging to done. It ends with the static RegionDomain and MetapsManager
 * calls. The FieldManager room type and Time.deltaTime are global state, so each is set before the
 * read that depends on it.
 */
using System;
using System.Collections;
using Toram.Common;
using Toram.Common.Field;
using Toram.Common.Rooms;
using UnityEngine;

/// <summary>
/// エンジンの役をしてスクリプトを動かす例
/// </summary>
public static class Program {

    public static void Main() {
        // キャラクター：CharacterMove は RequireComponent で付く
        var chara = new GameObject("chara");
        chara.AddComponent<Animation>();
        chara.AddComponent<AnimationBase>();
        var body = new GameObject("body");
        body.AddComponent<SkinnedMeshRenderer>();
        body.transform.parent = chara.transform;
        CharacterActionManager manager = chara.AddComponent<CharacterActionManager>();
        // Finds the CharacterMove that was added along with the manager; without it, GetComponent
        // would give null here.
        chara.GetComponent<CharacterMove>().DefaultMoveSpeed = 4f;
        // Must run before BattleManager is read below; calling it again with the same type keeps
        // the existing component, as the tests check.
        manager.SetBattleManager<BattleManagerBase>();
        Singleton<FieldManager>.Instance.RoomType = FieldRoomType.Dungeon;
        Console.WriteLine("MoveSpeed: " + manager.MoveSpeed);
        Console.WriteLine("BattleManager: " + manager.BattleManager.GetType().Name);
        // False here because the character is alive; the tests show that only a dead character in
        // a dungeon is a ghost.
        Console.WriteLine("IsGhost (dungeon, alive): " + manager.IsGhost);

        // ダメージ振動を1フレームずつ進める
        Time.deltaTime = 0.05f;
        // For these arguments at 0.05 s per frame, the tests see 9 to 11 frames before MoveNext
        // returns false.
        IEnumerator shake = manager.DamageShake(1f, 1f, new Vector3(0f, 1f, 0f));
        for (int frame = 1; shake.MoveNext(); frame++) {
            if (frame <= 3) {
                Console.WriteLine("DamageShake frame " + frame + ": body " + body.transform.position);
            }
        }
        Console.WriteLine("DamageShake end: body " + body.transform.position);

        // 盾：スキンのマージが終わったら W_shield の下に付く
        var skin = new GameObject("skin");
        SkinMerge merge = skin.AddComponent<SkinMerge>();
        merge.IsMerging = true;
        var skinPlayer = new GameObject("Player");
        skinPlayer.transform.parent = skin.transform;
        new GameObject("W_shield").transform.parent = skinPlayer.transform;
        var shield = new GameObject("shield");
        var model = new GameObject("Player");
        model.transform.parent = shield.transform;
        new GameObject("bone").transform.parent = model.transform;
        shield.AddComponent<LeftHandWeapon>().Initialize(merge, 1);
        for (int frame = 1; frame <= 2; frame++) {
            shield.SendMessage("Update");
            shield.SendMessage("LateUpdate");
            Transform parent = shield.transform.parent;
            Console.WriteLine("Shield frame " + frame + " (merging " + merge.IsMerging + "): parent " + (parent == null ? "none" : parent.gameObject.name));
            // Cleared after the first frame, so the second frame runs with the merge done and the
            // shield is expected under W_shield.
            merge.IsMerging = false;
        }

        // 他のスクリプトが呼ぶもの
        foreach (SystemLanguage language in new[] { SystemLanguage.Japanese, SystemLanguage.Latvian, SystemLanguage.ChineseSimplified }) {
            Console.WriteLine("Domain for " + language + ": \"" + RegionDomain.GetDomainFromRegion(language) + "\"");
        }
        MetapsManager.OrbShopOpen();
        Console.WriteLine("OrbShopOpenPage(1): " + MetapsManager.OrbShopOpenPage(1));
        Console.WriteLine("OrbShopOpenPage(0): " + MetapsManager.OrbShopOpenPage(0));
    }
}
