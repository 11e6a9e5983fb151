/*
 * Holds an object's skills. GetMSkill finds the first skill with a given Id, or null, and
 * BrushAllCd sets every skill's remaining cooldown to zero.
 */
using System.Collections.Generic;

/// <summary>
/// 技能控制：对象的技能和它们的冷却
/// </summary>
public class SkillControl : ControlActionBase
{
    public List<ModelSkill> m_Skills = new List<ModelSkill>();

    /// <summary>
    /// 当前选中的技能
    /// </summary>
    public int m_iCurrId;

    public ModelSkill GetMSkill(int id)
    {
        return m_Skills.Find(s => s.Id == id);
    }

    //重置所有技能冷却
    public void BrushAllCd()
    {
        foreach (ModelSkill skill in m_Skills)
        {
            skill.Cd = 0;
        }
    }
}
