/// <summary>
/// モブのステータスマスタ
/// </summary>
public class MobStatusMaster {
}
