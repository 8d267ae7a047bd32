// Metaps 解析SDK の代役：イベントを送らず、送るはずのものを出力する。
using System;

/// <summary>
/// 解析ログ送信
/// </summary>
public class MetapsAnalyticsScript {
    /// <summary>
    /// イベントを送る代わりに出力する
    /// </summary>
    public static void TrackEvent(string category, string name) {
        Console.WriteLine("TrackEvent: " + category + " / " + name);
    }
}
