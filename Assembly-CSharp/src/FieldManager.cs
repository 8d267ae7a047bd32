using Toram.Common.Rooms;

namespace Toram.Common.Field {

    /// <summary>
    /// フィールド管理
    /// </summary>
    public class FieldManager {
        /// <summary>
        /// プレイヤーがいるフィールドの種類
        /// </summary>
        public FieldRoomType RoomType {
            get;
            set;
        }
    }
}
