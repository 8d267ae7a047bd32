/// <summary>
/// スキル行動
/// </summary>
public class SkillActionBase {
}
