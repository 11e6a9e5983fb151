/// <summary>
/// 普通攻击控制；伤害加深、暴击的万分比加成（技能的也在这里）
/// </summary>
public class ComAttackControl : ControlActionBase
{
    /// <summary>
    /// These bonuses are in parts per ten thousand, so 500 means 5%.
    /// </summary>
    public float m_fPhysicsPer;
    public float m_fMagicPer;
    public float m_fStuntPer;
    public float m_fCrtPer;
}
