/// <summary>
/// スキルダメージ情報
/// </summary>
public class SkillDamageData {
}
