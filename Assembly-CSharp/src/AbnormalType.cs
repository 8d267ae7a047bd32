namespace Toram.Common {

    /// <summary>
    /// 状態異常の種類
    /// </summary>
    public enum AbnormalType {
    }
}
