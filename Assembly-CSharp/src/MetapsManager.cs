/*
 * Sends shop analytics events through MetapsAnalyticsScript.TrackEvent, always under one fixed
 * category. OrbShopOpen sends a fixed open event. OrbShopOpenPage validates an integer page type,
 * casts it to the enum and passes it to orbShopOpenPage, which looks up an event name in the
 * static table and sends it, skipping empty names. Both paths consult IsEnabledMetaps, which
 * currently always returns true.
 */
using System.Collections.Generic;

public class MetapsManager
{
    /// <summary>
    /// Metaps汎用ログ：カテゴリータイプ：雫玉ショップ
    /// </summary>
    private static readonly string ORB_SHOP_EVENT_CATEGORY = "雫玉ショップ";
    /// <summary>
    /// Metaps汎用ログ：イベント名：来店
    /// </summary>
    private static readonly string ORB_SHOP_EVENT_OPEN = "来店";

    /// <summary>
    /// Callers pass these as plain ints, so the numeric values must stay stable.
    /// </summary>
    public enum OrbShopPageType
    {
        None = 0,

        Avatar = 1,

        Course = 2,

        Limited = 3,

        Collabo = 4
    }

    /// <summary>
    /// OrbShopPageTypeからログ用文字列に変換するためのテーブル
    /// </summary>
    private static readonly Dictionary<OrbShopPageType, string> orbShopPageTypeToEventName = new Dictionary<OrbShopPageType, string>() 
    {
        { OrbShopPageType.None,     string.Empty },
        { OrbShopPageType.Avatar,   "アバター" },
        { OrbShopPageType.Course,   "月額" },
        { OrbShopPageType.Limited,  "限定" },
        { OrbShopPageType.Collabo,  "コラボ" }
    };

    /// <summary>
    /// Metaps SDKが有効かどうか
    /// </summary>
    public static bool IsEnabledMetaps
    {
        get
        {
            return true;
        }
    }

    /// <summary>
    /// 2-5-3. 雫玉ショップ来店ログ送信
    /// </summary>
    public static void OrbShopOpen()
    {
        if (IsEnabledMetaps == false)
        {
            return;
        }

        MetapsAnalyticsScript.TrackEvent(ORB_SHOP_EVENT_CATEGORY, ORB_SHOP_EVENT_OPEN);
    }

    /// <summary>
    /// 指定したタイプのページを開いた際のログ送信を行う
    /// </summary>
    /// <param name="pageType">ページタイプ</param>
    /// <returns>
    /// <c>true</c>      : ログ送信実行成功
    /// <c>false</c>     : ログ送信実行失敗(不正な値、”なし”指定など)
    /// </returns>
    public static bool OrbShopOpenPage(int pageType)
    {
        bool ret = false;
        // Zero (None) and negatives fail the first test, and IsDefined rejects unknown values such
        // as 5, so only 1 to 4 reach the cast. For example, 2 returns true and sends the Course
        // entry, while 0 returns false without sending.
        if (pageType > 0 &&            // 不正な指定値の回避
            System.Enum.IsDefined(typeof(OrbShopPageType), pageType))    // 不正な整数値の回避
        {
            OrbShopPageType type = (OrbShopPageType)pageType;
            orbShopOpenPage(type);                                     // アナリティックスメソッドを使ってログ送信
            // True means the value was valid, not that an event was sent.
            ret = true;
        }
        
        return ret;
    }

    /// <summary>
    /// 指定したタイプのページを開いた際のログ送信メソッド
    /// </summary>
    /// <param name="type">ログ送信対象のページタブタイプ</param>
    private static void orbShopOpenPage(OrbShopPageType type)
    {
        string category   = string.Empty;
        // Every current enum member has a table entry, so this exit is only reached if a member is
        // added without one.
        if (!orbShopPageTypeToEventName.TryGetValue(type, out category))
        {
            // 指定したタイプの登録が無い場合は抜ける
            return;
        }

        // None maps to an empty string, and this check keeps it from being sent.
        if (string.IsNullOrEmpty(category))
        {
            // ログ送信対象ではない場合もあるので、送信処理を行わない(null check)
            return;
        }

        if (IsEnabledMetaps)
        {
            // 雫玉ショップ、（指定イベント)
            MetapsAnalyticsScript.TrackEvent(ORB_SHOP_EVENT_CATEGORY, category);
        }
    }
}
