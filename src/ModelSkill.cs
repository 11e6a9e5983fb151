/// <summary>
/// 一个技能
/// </summary>
public class ModelSkill
{
    public int Id;

    /// <summary>
    /// 剩下的冷却时间（秒）
    /// </summary>
    public float Cd;

    /// <summary>
    /// 冷却减少的时间
    /// </summary>
    public int ReduceCd;
    public bool bUsed;
}
