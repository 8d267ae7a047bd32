namespace Toram.Common.Rooms {

    /// <summary>
    /// フィールドの種類
    /// </summary>
    public enum FieldRoomType {
        /// <summary>フィールド</summary>
        Field,
        /// <summary>ダンジョン</summary>
        Dungeon,
    }
}
