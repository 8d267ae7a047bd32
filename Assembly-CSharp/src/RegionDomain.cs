/*
 * Maps the device's SystemLanguage to a two-letter web domain code in two steps: regionList turns
 * the language into a DomainType, and domainList turns that into the code. Several languages
 * borrow another country's code; for example, Afrikaans gives "fr", Slovenian gives "de", and the
 * Baltic languages, Romanian and Ukrainian give "ru". A miss at either step logs an error and
 * returns string.Empty, so callers must handle an empty result.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 端末の言語設定を元に使用ドメインを決定する。
/// </summary>
public class RegionDomain {

    /// <summary>
    /// 扱う各言語対応国
    /// </summary>
    private enum DomainType {
        /// <summary>
        /// Every member needs an entry in domainList; a member without one makes
        /// GetDomainFromRegion log UndefinedDomainKey and return an empty string for each language
        /// mapped to it.
        /// </summary>
        Japan,
        English,
        /// <summary>
        /// The single Chinese language value maps here, so any device set to Chinese gets "tw".
        /// </summary>
        Taiwan,
        Korea,
        Spain,
        France,
        Russia,
        Germany,
        Portugal,
        Thai,
    }

    /// <summary>
    /// 各言語対応時の、WEBのドメインを当てはめるための連想配列
    /// </summary>
    private static readonly Dictionary<DomainType, string> domainList = new Dictionary<DomainType, string>() {
        { DomainType.Japan, "jp" },
        { DomainType.English, "en" },
        { DomainType.Taiwan, "tw" },
        { DomainType.Korea, "kr" },
        { DomainType.Spain, "es" },
        { DomainType.France, "fr" },
        { DomainType.Russia, "ru" },
        { DomainType.Germany, "de" },
        { DomainType.Portugal, "pt" },
        { DomainType.Thai, "th"},
    };

    /// <summary>
    /// 端末ロケール値と対応国の対応表
    /// </summary>
    private static readonly Dictionary<SystemLanguage, DomainType> regionList = new Dictionary<SystemLanguage, DomainType>() {
        { SystemLanguage.Afrikaans, DomainType.France },            // アフリカーンス語（南アフリカ）
        { SystemLanguage.Arabic, DomainType.English },              // アラビア語
        { SystemLanguage.Basque, DomainType.English },              // バスク語
        { SystemLanguage.Belarusian, DomainType.Russia },           // ベラルーシ語
        { SystemLanguage.Bulgarian, DomainType.English },           // ブルガリア語
        { SystemLanguage.Catalan, DomainType.Spain },               // カタルニア語フォーマット
        { SystemLanguage.Chinese, DomainType.Taiwan },              // 中国語（繁体）
        { SystemLanguage.Czech, DomainType.English },               // チェコ語
        { SystemLanguage.Danish, DomainType.English },              // デンマーク語
        { SystemLanguage.Dutch, DomainType.English },               // オランダ語（オランダ）
        { SystemLanguage.English, DomainType.English },             // 英語
        { SystemLanguage.Estonian, DomainType.Russia },             // エストニア語(エストニア)
        { SystemLanguage.Faroese, DomainType.English },             // フェロー語
        { SystemLanguage.Finnish, DomainType.English },             // フィンランド語
        { SystemLanguage.French, DomainType.France },               // フランス語（フランス）
        { SystemLanguage.German, DomainType.Germany },              // ドイツ語
        { SystemLanguage.Greek, DomainType.English },               // ギリシャ語
        { SystemLanguage.Hebrew, DomainType.English },              // ヘブライ語
        { SystemLanguage.Hungarian, DomainType.English },           // ハンガリー語
        { SystemLanguage.Icelandic, DomainType.English },           // アイスランド語
        { SystemLanguage.Indonesian, DomainType.English },          // インドネシア語
        { SystemLanguage.Italian, DomainType.English },             // イタリア語
        { SystemLanguage.Japanese, DomainType.Japan },              // 日本語
        { SystemLanguage.Korean, DomainType.Korea },                // 韓国語
        { SystemLanguage.Latvian, DomainType.Russia },              // ラトビア語
        { SystemLanguage.Lithuanian, DomainType.Russia },           // リトアニア語
        { SystemLanguage.Norwegian, DomainType.English },           // ノルウェー語
        { SystemLanguage.Polish, DomainType.English },              // ポーランド語
        { SystemLanguage.Portuguese, DomainType.Portugal },         // ポルトガル語（ポルトガル）
        { SystemLanguage.Romanian, DomainType.Russia },             // ルーマニア語
        { SystemLanguage.Russian, DomainType.Russia },              // ロシア語
        { SystemLanguage.SerboCroatian, DomainType.English },       // セルボ・クロアチア語
        { SystemLanguage.Slovak, DomainType.English },              // スロバキア語
        { SystemLanguage.Slovenian, DomainType.Germany },           // スロベニア語
        { SystemLanguage.Spanish, DomainType.Spain },               // スペイン語（スペイン）
        { SystemLanguage.Swedish, DomainType.English },             // スウェーデン語
        { SystemLanguage.Thai, DomainType.Thai},                    // タイ語
        { SystemLanguage.Turkish, DomainType.English },             // トルコ語
        { SystemLanguage.Ukrainian, DomainType.Russia },            // ウクライナ語
        { SystemLanguage.Unknown, DomainType.English },             // 不明または無効な言語
        { SystemLanguage.Vietnamese, DomainType.English },          // ベトナム語
    };

    /// <summary>
    /// 端末設定に応じたドメインを返す
    /// 不明なロケール言語の場合は、string.Empty
    /// </summary>
    /// <param name="language">UnityEngine.Application.systemLanguage</param>
    /// <returns>ドメイン文字列 もしくは string.Empty</returns>
    public static string GetDomainFromRegion(SystemLanguage language) {
        // Languages absent from regionList stop here with an error log; Unknown is listed and maps
        // to English, so it yields "en" rather than an empty string.
        if (!regionList.ContainsKey(language)) {
            Debug.LogError("GetDomainFromRegion UndefinedDomainList");
            return string.Empty;
        }

        // Example: Catalan maps to Spain here and then to "es"; Ukrainian maps to Russia and then
        // to "ru".
        DomainType countryType = regionList[language];

        // All ten DomainType members currently have a domainList entry, so this branch is reached
        // only if a member is added without its code.
        if (!domainList.ContainsKey(countryType)) {
            Debug.LogError("GetDomainFromRegion UndefinedDomainKey");
            return string.Empty;
        }

        // On success, the result is always one of the ten two-letter strings in domainList.
        return domainList[countryType];
    }
}
