using Toram.Common;
using UnityEngine;

/// <summary>
/// The explicit numbers are each bonus's identity. Changing one changes the meaning of any code
/// stored or received with that number. Ranges 87–96, 114–179, 189, 193–200, 224–229 and 245–254
/// are unassigned.
/// </summary>
public enum BonusType {
    None = 0,

    /// <summary>STR</summary>
    bStr = 1,
    /// <summary>INT</summary>
    bInt = 2,
    /// <summary>VIT</summary>
    bVit = 3,
    /// <summary>AGI</summary>
    bAgi = 4,
    /// <summary>DEX</summary>
    bDex = 5,

    /// <summary>STR UP %</summary>
    bStrRate = 6,
    /// <summary>INT UP %</summary>
    bIntRate = 7,
    /// <summary>VIT UP %</summary>
    bVitRate = 8,
    /// <summary>AGI UP %</summary>
    bAgiRate = 9,
    /// <summary>DEX UP %</summary>
    bDexRate = 10,

    /// <summary>最大HP</summary>
    bMaxHp = 11,
    /// <summary>HP最大値を引くいた値を10 が割り取る</summary>
    bMaxHpTo10 = 12,
    /// <summary>最大HP UP %</summary>
    bMaxHpRate = 13,
    /// <summary>最大MP</summary>
    bMaxMp = 14,

    /// <summary>武器なし物理攻撃</summary>
    bEqAtk = 15,
    /// <summary>武器なし物理攻撃up%</summary>
    bEqAtkRate = 16,

    /// <summary>物理攻撃</summary>
    bAtk = 17,
    /// <summary>物理攻撃 UP %</summary>
    bAtkRate = 18,

    /// <summary>魔法攻撃</summary>
    bMatk = 19,
    /// <summary>魔法攻撃 UP %</summary>
    bMatkRate = 20,

    /// <summary>STAミス率</summary>
    bSta = 21,

    /// <summary>命中(物理)</summary>
    bHit = 22,
    /// <summary>命中(物理) UP %</summary>
    bHitRate = 23,

    /// <summary>回避</summary>
    bFlee = 24,
    /// <summary>回避 UP %</summary>
    bFleeRate = 25,

    /// <summary>防御(物理)</summary>
    bDef = 26,
    /// <summary>防御(物理) UP %</summary>
    bDefRate = 27,

    /// <summary>防御(魔法)</summary>
    bMdef = 28,
    /// <summary>防御(魔法) UP %</summary>
    bMdefRate = 29,

    /// <summary>ATK速度</summary>
    bAspd = 30,
    /// <summary>ATK速度 UP %</summary>
    bAspdRate = 31,

    /// <summary>詠唱速度</summary>
    bCspd = 32,
    /// <summary>詠唱速度 UP %</summary>
    bCspdRate = 33,

    /// <summary>毎回復HP</summary>
    bHpRecovery = 34,
    /// <summary>毎回復HP(%)</summary>
    bHpRecoveryRate = 35,
    /// <summary>毎回復MP</summary>
    bMpRecovery = 36,
    /// <summary>毎回復MP(%)</summary>
    bMpRecoveryRate = 37,

    /// <summary>通常攻撃MP回復</summary>
    bAtkMpRecovery = 38,
    /// <summary>通常攻撃MP回復 UP %</summary>
    bAtkMpRecoveryRate = 39,

    /// <summary>クリティカル</summary>
    bCritical = 40,
    /// <summary>クリティカル UP %</summary>
    bCriticalRate = 41,

    /// <summary>クリティカルダメージ</summary>
    bCriticalDmg = 42,

    /// <summary>クリティカルダメージ UP %</summary>
    bCriticalDmgRate = 43,

    /// <summary>状態異常回復率 UP</summary>
    bAntiVirus = 44,

    /// <summary>ガード率</summary>
    bGuard = 45,
    /// <summary>ガードブロック軽減値</summary>
    bGuardPower = 46,
    /// <summary>遠距離物理回避</summary>
    bAvoid = 47,
    /// <summary>復活効果</summary>
    bRespawn = 48,

    /// <summary>物理ダメージ耐性</summary>
    bPowerResist = 49,
    /// <summary>魔法ダメージ耐性</summary>
    bMagicResist = 50,
    /// <summary>物理ダメージ耐性 無視</summary>
    bPowerResistBreaker = 51,
    /// <summary>魔法ダメージ耐性 無視</summary>
    bMagicResistBreaker = 52,

    /// <summary>火属性特攻</summary>
    bFireKiller = 53,
    /// <summary>水属性特攻</summary>
    bAquaKiller = 54,
    /// <summary>風属性特攻</summary>
    bWindKiller = 55,
    /// <summary>地属性特攻</summary>
    bEarthKiller = 56,
    /// <summary>光属性特攻</summary>
    bLightKiller = 57,
    /// <summary>闇属性特攻</summary>
    bDarkKiller = 58,
    /// <summary>無属性特攻</summary>
    bNormalKiller = 59,

    /// <summary>物理属性攻撃ダメージ増加</summary>
    bPowerSkillDmgRate = 60,
    /// <summary>魔法属性攻撃ダメージ増加</summary>
    bMagicSkillDmgRate = 61,

    /// <summary>ヘイト増加率</summary>
    bHateRate = 62,

    /// <summary>経験値取得量増加</summary>
    bExpRate = 63,
    /// <summary>ドロップ増加</summary>
    bDropRate = 64,

    /// <summary>自身属性</summary>
    bElement = 65,

    /// <summary>剣系武器ダメージ</summary>
    bBladeLastDmgRate = 66,
    /// <summary>射撃武器ダメージ</summary>
    bShootLastDmgRate = 67,
    /// <summary>魔導武器ダメージ</summary>
    bMagicLastDmgRate = 68,
    /// <summary>格闘武器ダメージ</summary>
    bMarshallLastDmgRate = 69,

    /// <summary>状態異常耐性</summary>
    bHandicapResist = 70,

    /// <summary>火属性魔防</summary>
    bFireShield = 71,
    /// <summary>水属性魔防</summary>
    bAquaShield = 72,
    /// <summary>風属性魔防</summary>
    bWindShield = 73,
    /// <summary>地属性魔防</summary>
    bEarthShield = 74,
    /// <summary>光属性魔防</summary>
    bLightShield = 75,
    /// <summary>闇属性魔防</summary>
    bDarkShield = 76,
    /// <summary>無属性魔防</summary>
    bNormalShield = 77,

    /// <summary>毒耐性</summary>
    bAntiVenomu = 78,
    /// <summary>麻痺耐性</summary>
    bAntiParaizu = 79,
    /// <summary>暗闇耐性</summary>
    bAntiDark = 80,
    /// <summary>火傷耐性</summary>
    bAntiFire = 81,
    /// <summary>凍結耐性</summary>
    bAntiFreeze = 82,
    /// <summary>破剣耐性</summary>
    bAntiBreak = 83,
    /// <summary>鈍足耐性</summary>
    bAntiSlow = 84,
    /// <summary>停止耐性</summary>
    bAntiStop = 85,
    /// <summary>恐怖耐性</summary>
    bAntiFear = 86,

    /**
     * 未調査
     */

    /// <summary>片手武器を装備可能 不要な値</summary>
    b1handLimit = 97,
    /// <summary>両手武器を装備可能 不要な値</summary>
    b2handLimit = 98,
    /// <summary>弓武器を装備可能 不要な値</summary>
    bBowLimit = 99,
    /// <summary>銃武器を装備可能 不要な値</summary>
    bGunLimit = 100,
    /// <summary>砲武器を装備可能 不要な値</summary>
    bRodLimit = 101,
    /// <summary>魔導武器を装備可能 不要な値</summary>
    bMagictoolLimit = 102,
    /// <summary>格闘武器を装備可能 不要な値</summary>
    bKnuckleLimit = 103,

    /// <summary>モーション速度 速さ？</summary>
    bMotionSpeed = 104,
    /// <summary>射程</summary>
    bLongRange = 105,
    /// <summary>回避ダメージ </summary>
    bAvoidDmgRate = 106,
    /// <summary>射程</summary>
    bShortRange = 107,

    /// <summary>自動発動スキルセット</summary>
    bAutoSkill_Set = 108,
    /// <summary>自動発動スキルID</summary>
    bAutoSkill_Id = 109,

    /// <summary>MP最大値を引くいた値を10 が割り取る</summary>
    bMaxMpTo10 = 110,

    /**
     * 未調査
     */
    bFirstAttack = 111,
    /// <summary>
    /// No descriptions are given for these values. Their meaning is not defined here.
    /// </summary>
    bFirstAttackRate = 112,
    bMaxMpRate = 113,

    /// <summary>アバターATK</summary>
    bAvatarAtk = 180,
    /// <summary>アバターMATK</summary>
    bAvatarMatk = 181,
    /// <summary>アバターHIT</summary>
    bAvatarHit = 182,
    /// <summary>アバターFLEE</summary>
    bAvatarFlee = 183,
    /// <summary>アバターASPD</summary>
    bAvatarAspd = 184,
    /// <summary>アバターCSPD</summary>
    bAvatarCspd = 185,
    /// <summary>アバターHP</summary>
    bAvatarHp = 186,
    /// <summary>アバターMP</summary>
    bAvatarMp = 187,
    /// <summary>アバターRESPAWN</summary>
    bAvatarRespawn = 188,

    /// <summary>ジェム目減ループ防止フラグ。</summary>
    bGemDropFixing = 190,
    /// <summary>ジェム目減値(%)</summary>
    bGemPlayerDown = 191,
    /// <summary>ジェム敵追加値(%)</summary>
    bGemMonsterUp = 192,

    /**
     * 未調査 ItemEXcelのコードから推測
     */
    /// <summary>体力回復</summary>
    hp_heal = 201,
    /// <summary>体力回復割合</summary>
    hp_healrate = 202,
    /// <summary>体力回復特約</summary>
    hp_healmaximum = 203,
    /// <summary>V魔力回復</summary>
    mp_heal = 204,
    /// <summary>V魔力回復割合</summary>
    mp_healrate = 205,
    /// <summary>V魔力回復特約</summary>
    mp_healmaximum = 206,
    /// <summary>V状態異常回復率</summary>
    anti_virus = 207,
    /// <summary>V状態異常予防</summary>
    protect_virus = 208,
    /// <summary>再現体力回復</summary>
    runn_hp_heal = 209,
    /// <summary>再現魔力回復</summary>
    runn_mp_heal = 210,
    /// <summary>再現体力増加</summary>
    runn_maxhp = 211,
    /// <summary>再現魔力増加</summary>
    runn_maxmp = 212,
    /// <summary>再現物攻</summary>
    runn_atk = 213,
    /// <summary>再現魔攻</summary>
    runn_matk = 214,
    /// <summary>再現物防</summary>
    runn_def = 215,
    /// <summary>再現魔防</summary>
    runn_mdef = 216,
    /// <summary>再現命中率</summary>
    runn_hit = 217,
    /// <summary>再現回避率</summary>
    runn_flee = 218,
    /// <summary>再現攻速 </summary>
    runn_aspd = 219,
    /// <summary>再現詠唱速度</summary>
    runn_cspd = 220,
    /// <summary>再現武器属性</summary>
    runn_atkelm = 221,
    /// <summary>再現防御属性</summary>
    runn_defelm = 222,
    /// <summary>再現治療耐性</summary>
    runn_antivirus = 223,
    /// <summary>発動毎回</summary>
    repeatwait = 230,
    /// <summary>発動開始回数</summary>
    startwait = 231,
    /// <summary>発動条件HP</summary>
    if_hp = 232,
    /// <summary>発動条件HP割合</summary>
    if_hprate = 233,
    /// <summary>発動条件MP</summary>
    if_mp = 234,
    /// <summary>発動条件MP割合</summary>
    if_mprate = 235,
    /// <summary>発動条件状態異常</summary>
    if_state = 236,

    /// <summary>消滅条件再現消滅</summary>
    delete_runn = 237,
    /// <summary>消滅条件残数消滅</summary>
    if_runnlast = 238,

    /// <summary>成功時消費</summary>
    succeed_itemid = 239,

    /// <summary>ItemEXceleの設定 ゴミである。固定値がいる</summary>
    add_value = 240,
    /// <summary>ItemEXceleの設定 ゴミである。固定値がいる</summary>
    product_value = 241,
    /// <summary>ItemEXceleの設定 ゴミである。固定値がいる</summary>
    status_value = 242,
    /// <summary>ItemEXceleの設定 ゴミである。固定値がいる</summary>
    set_value = 243,

    /// <summary>倉庫容量 ゴミである。固定値がいる</summary>
    item_warp = 244,

    /// <summary>
    /// 255 is the highest value, so every code fits in a single byte.
    /// </summary>
    runn_price = 255
}

/// <summary>
/// 装備補正コマンド
/// </summary>
public class BonusParameter {
    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="command">対象コマンド</param>
    /// <param name="val">補正値</param>
    public BonusParameter(BonusType command, int val) {
        // Command and Value can only be set here, so a BonusParameter never changes after
        // construction.
        this.Command = command;
        this.Value = val;
    }

    /// <summary>対象コマンド</summary>
    public BonusType Command {
        get;
        private set;
    }

    /// <summary>対象値</summary>
    public int Value {
        get;
        private set;
    }
}
