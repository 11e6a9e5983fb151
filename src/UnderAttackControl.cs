/*
 * Holds an object's current life and defensive state and moves it when hit. AddLife clamps life
 * between 0 and the model's Life maximum and sets the action state to GameOver at 0. A knock-up
 * also raises y, and Update lowers y by the same height once the timer runs out.
 */
using UnityEngine;

/// <summary>
/// 受攻击控制：生命、免伤和闪避的万分比、罩子和保护、击飞和击退
/// </summary>
public class UnderAttackControl : ControlActionBase
{
    /// <summary>
    /// 当前生命
    /// </summary>
    public int Life;

    public float m_fPhysicsPer;
    public float m_fMagicPer;
    public float m_fStuntPer;
    public float m_fDuckPer;

    /// <summary>
    /// 免伤罩子：受攻击无效
    /// </summary>
    public bool m_bUnderAttackNoEffect;

    /// <summary>
    /// 保护中：不能被攻击
    /// </summary>
    public bool Protecting;

    private float m_fFlyTime;
    private float m_fFlyHeight;

    void Update()
    {
        //落地
        if (m_fFlyTime > 0 && (m_fFlyTime -= Time.deltaTime) <= 0)
        {
            Vector3 pos = transform.position;
            pos.y -= m_fFlyHeight;
            transform.position = pos;
        }
    }

    /// <summary>
    /// 加减生命，在 0 和上限之间；到 0 时对象结束
    /// </summary>
    public void AddLife(int life, int attackerId)
    {
        // With max 100, life 80 plus 50 gives 100 and 80 minus 90 gives 0.
        Life = System.Math.Max(0, System.Math.Min(Life + life, Data.Life));
        if (Life == 0 && null != m_aActionControl)
            m_aActionControl.CurrStatus = GameingData.PlayerState.GameOver;
    }

    //击飞：向后 dis，飞起 height，time 毫秒后落地
    public void UnderAttackFly(int dis, int height, int time)
    {
        UnderAttackMove(dis, 0, 0);
        Vector3 pos = transform.position;
        pos.y += height;
        transform.position = pos;
        m_fFlyHeight = height;
        m_fFlyTime = time / 1000.0f;
    }

    //击退：向面对的反方向退 dis（不飞起，height、time 不用）
    public void UnderAttackMove(int dis, int height, int time)
    {
        Vector3 pos = transform.position;
        if (null != m_aActionControl)
        {
            // Facing left (x < 0) pushes right by dis; any other facing pushes left.
            pos.x -= (m_aActionControl.CurrDir().x < 0 ? -1 : 1) * dis;
            pos = m_aActionControl.SetStopRange(pos);
        }
        transform.position = pos;
    }
}
