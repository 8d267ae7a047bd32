/// <summary>
/// モブのステータス
/// </summary>
public class MobStatus {
}
