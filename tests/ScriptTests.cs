/*
 * Tests scripts that report through the console or through components: RegionDomain's
 * language-to-domain lookup, MetapsManager's orb shop tracking, LeftHandWeapon attaching to a
 * shield bone after the merge, and MobDefenceAIBase's action-state changes. capture swaps
 * Console.Out or Console.Error for a StringWriter while an action runs. For that reason the class
 * shares the EngineState collection and does not run in parallel with the other tests.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// 他のスクリプトのテスト（コンソールを使うので並列にしない）
/// </summary>
[Collection("EngineState")]
public class ScriptTests {

    /// <summary>
    /// 標準出力（error なら標準エラー）に出したものを取得する
    /// </summary>
    private static string capture(Action action, bool error = false) {
        TextWriter original = error ? Console.Error : Console.Out;
        var writer = new StringWriter();
        if (error) Console.SetError(writer); else Console.SetOut(writer);
        try {
            action();
        } finally {
            // Runs even when the action throws, so a failing call never leaves the console
            // redirected for later tests.
            if (error) Console.SetError(original); else Console.SetOut(original);
        }
        return writer.ToString();
    }

    [Fact]
    public void RegionDomainMapsLanguageOrLogsError() {
        Assert.Equal("jp", RegionDomain.GetDomainFromRegion(SystemLanguage.Japanese));
        Assert.Equal("ru", RegionDomain.GetDomainFromRegion(SystemLanguage.Latvian));

        string result = null;
        // A language with no domain returns the empty string and writes its error through
        // Debug.LogError, which the stub sends to standard error.
        string log = capture(() => result = RegionDomain.GetDomainFromRegion(SystemLanguage.ChineseSimplified), true);
        Assert.Equal(string.Empty, result);
        Assert.Contains("GetDomainFromRegion UndefinedDomainList", log);
    }

    [Fact]
    public void OrbShopTracksOpenAndDefinedPages() {
        // Trim drops the newline that WriteLine adds.
        Assert.Equal("TrackEvent: 雫玉ショップ / 来店", capture(MetapsManager.OrbShopOpen).Trim());

        bool result = false;
        Assert.Equal("TrackEvent: 雫玉ショップ / コラボ", capture(() => result = MetapsManager.OrbShopOpenPage(4)).Trim());
        Assert.True(result);

        // Pages 0 and 5 print nothing and return false, while page 4 is tracked and returns true.
        Assert.Equal(string.Empty, capture(() => result = MetapsManager.OrbShopOpenPage(0)));
        Assert.False(result);
        Assert.Equal(string.Empty, capture(() => result = MetapsManager.OrbShopOpenPage(5)));
        Assert.False(result);
    }

    [Fact]
    public void LeftHandWeaponHangsOnShieldBoneAfterMerge() {
        var skin = new GameObject("skin");
        SkinMerge merge = skin.AddComponent<SkinMerge>();
        merge.IsMerging = true;
        var player = new GameObject("Player");
        player.transform.parent = skin.transform;
        var shieldBone = new GameObject("W_shield");
        shieldBone.transform.parent = player.transform;

        var shield = new GameObject("shield");
        // A scale of 2 shows that attaching resets the shield's scale to one.
        shield.transform.localScale = new Vector3(2f, 2f, 2f);
        var model = new GameObject("Player");
        model.transform.parent = shield.transform;
        var bone = new GameObject("bone");
        bone.transform.parent = model.transform;
        // The bone gets an offset and a rotation so that LateUpdate resetting them can be seen.
        bone.transform.localPosition = new Vector3(1f, 1f, 1f);
        bone.transform.localRotation = Quaternion.Euler(0f, 90f, 0f);
        // A child not named Player, with the same offset, shows that LateUpdate leaves other
        // children alone.
        var other = new GameObject("other");
        other.transform.parent = shield.transform;
        other.transform.localPosition = new Vector3(1f, 1f, 1f);
        shield.AddComponent<LeftHandWeapon>().Initialize(merge, 1);

        shield.SendMessage("Update");
        // While SkinMerge is merging, Update leaves the shield unattached.
        Assert.Null(shield.transform.parent);

        merge.IsMerging = false;
        shield.SendMessage("Update");
        Assert.Same(shieldBone.transform, shield.transform.parent);
        // Compared exactly: the stub's Vector3 and Quaternion use the default field-by-field
        // Equals, with no tolerance.
        Assert.Equal(new Vector3(0f, -0.2f, 0.2f), shield.transform.localPosition);
        Assert.Equal(Quaternion.Euler(0f, 180f, 180f), shield.transform.localRotation);
        Assert.Equal(Vector3.one, shield.transform.localScale);

        shield.SendMessage("LateUpdate");
        // LateUpdate zeroes the local position and rotation of the bone under the model's Player
        // child.
        Assert.Equal(Vector3.zero, bone.transform.localPosition);
        Assert.Equal(Quaternion.identity, bone.transform.localRotation);
        Assert.Equal(new Vector3(1f, 1f, 1f), other.transform.localPosition);
    }

    /// <summary>
    /// ゲーム側の防衛AI：現在の行動状態を読める
    /// </summary>
    public class TestDefenceAI : MobDefenceAIBase {
        /// <summary>
        /// Exposes the current actionState as an int for the assertions.
        /// </summary>
        public int State { get { return (int)actionState; } }
        public override bool CheckChangeEnemy(GameObject target) { return false; }
    }

    [Fact]
    public void ChangeActionStateIgnoresUndefinedCodes() {
        TestDefenceAI ai = new GameObject("mob").AddComponent<TestDefenceAI>();
        // Each defined code, 2, 1 and 0, is applied and becomes the state.
        foreach (byte code in new byte[] { 2, 1, 0 }) {
            ai.ChangeActionState(code);
            Assert.Equal(code, ai.State);
        }
        ai.ChangeActionState(2);
        ai.ChangeActionState(3);
        // Code 3 is not defined, so the state stays at the 2 set just before.
        Assert.Equal(2, ai.State);
    }
}
