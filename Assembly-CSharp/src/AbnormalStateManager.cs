/// <summary>
/// 異常状態管理
/// </summary>
public class AbnormalStateManager {
}
