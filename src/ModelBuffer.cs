/// <summary>
/// 一个 buffer：Buffer 表的一行和它开始的时间
/// </summary>
public class ModelBuffer
{
    public int Id;

    /// <summary>
    /// 效果类型
    /// </summary>
    public string PubEffect_Id;

    /// <summary>
    /// 包含的效果 ID，逗号分隔
    /// </summary>
    public string EffectIds;
    public int Param_1;
    public int Param_2;
    public int Param_3;
    public int Level;
    public float Time;
    public float AddTime;
    public long BeginTime;
    public bool IsCheck;

    private int[] m_iEffectIds;

    /// <summary>
    /// Parsed on the first call and cached, so "3,7" gives {3, 7}. A null or empty EffectIds gives
    /// null and is checked again on each call.
    /// </summary>
    public int[] GetEffectIds()
    {
        if (null == m_iEffectIds && !string.IsNullOrEmpty(EffectIds))
        {
            m_iEffectIds = System.Array.ConvertAll(EffectIds.Split(','), int.Parse);
        }
        return m_iEffectIds;
    }

    public float TotalTime()
    {
        return Time + AddTime;
    }

    public bool IsBufferEnd
    {
        // TotalTime is scaled by 1000 to compare with the millisecond clock: Time 5 plus AddTime 1
        // ends once more than 6000 ms have passed since BeginTime.
        get { return Client.GetServerTimeMills() - BeginTime > TotalTime() * 1000; }
    }
}
