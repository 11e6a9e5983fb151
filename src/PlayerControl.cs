/// <summary>
/// 玩家操作控制：技能按钮上的冷却条
/// </summary>
public class PlayerControl : ControlActionBase
{
    public float[] m_fCdSticks = new float[0];

    /// <summary>
    /// Zeroes every cooldown bar value; the array keeps its length.
    /// </summary>
    public void BrushAllCdStick()
    {
        System.Array.Clear(m_fCdSticks, 0, m_fCdSticks.Length);
    }
}
