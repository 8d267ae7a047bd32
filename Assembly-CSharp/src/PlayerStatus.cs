/// <summary>
/// プレイヤーのステータス
/// </summary>
public class PlayerStatus {
}
