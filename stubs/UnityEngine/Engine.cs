// ゲームエンジン（UnityEngine）の代役：フレーム時間、ログ、端末の言語。
using System;

namespace UnityEngine {

    /// <summary>
    /// フレームの時間
    /// </summary>
    public static class Time {
        /// <summary>前のフレームからの秒数。フレームを回す側が設定する</summary>
        public static float deltaTime { get; set; }
    }

    /// <summary>
    /// ログ
    /// </summary>
    public static class Debug {
        /// <summary>
        /// エラーを標準エラーに出す
        /// </summary>
        public static void LogError(object message) {
            // Writes only the message text to standard error; Unity's Debug.LogError sends it to
            // the engine log as an error entry with a stack trace.
            Console.Error.WriteLine(message);
        }
    }

    /// <summary>
    /// 端末の言語（RegionDomain が名前を挙げるもの）
    /// </summary>
    public enum SystemLanguage {
        Afrikaans,
        Arabic,
        Basque,
        Belarusian,
        Bulgarian,
        Catalan,
        Chinese,
        Czech,
        Danish,
        Dutch,
        English,
        Estonian,
        Faroese,
        Finnish,
        French,
        German,
        Greek,
        Hebrew,
        Hungarian,
        Icelandic,
        Indonesian,
        Italian,
        Japanese,
        Korean,
        Latvian,
        Lithuanian,
        Norwegian,
        Polish,
        Portuguese,
        Romanian,
        Russian,
        SerboCroatian,
        Slovak,
        Slovenian,
        Spanish,
        Swedish,
        Thai,
        Turkish,
        Ukrainian,
        Vietnamese,
        ChineseSimplified,
        ChineseTraditional,
        Unknown,
    }
}
