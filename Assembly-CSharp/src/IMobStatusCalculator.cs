/// <summary>
/// モブのステータス再計算
/// </summary>
public interface IMobStatusCalculator {
}
