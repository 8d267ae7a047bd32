namespace Toram.Common.Field {

    /// <summary>
    /// ダンジョンのイベントの種類
    /// </summary>
    public enum DungeonEventType {
    }
}
