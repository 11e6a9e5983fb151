/*
 * Moves the object each frame by m_vMoveDir times m_fSpeed while Working, passing the new position
 * through ActionControl's SetStopRange when one is attached. Speed changes are percentages of
 * m_fNormalSpeed rather than of the current speed, so a second change replaces the first instead
 * of stacking. Hiding and showing only switch m_sRender on and off.
 */
using UnityEngine;

/// <summary>
/// 移动控制：速度、停下、隐身和显示
/// </summary>
public class MoveControl : ControlActionBase
{
    public float m_fNormalSpeed = 100;
    public float m_fSpeed = 100;

    /// <summary>
    /// 移动方向，站着时为 0
    /// </summary>
    public Vector3 m_vMoveDir;

    /// <summary>
    /// 速度特效 ID，0 为没有
    /// </summary>
    public int m_iSpeedEffect;

    void Update()
    {
        if (Working && m_vMoveDir != Vector3.zero)
        {
            Vector3 pos = transform.position + m_vMoveDir * (m_fSpeed * Time.deltaTime);
            transform.position = null != m_aActionControl ? m_aActionControl.SetStopRange(pos) : pos;
        }
    }

    public void AddSpeedPercent(float percent, int effectId)
    {
        // percent 0.5 with normal speed 100 gives 150; -0.5 gives 50.
        m_fSpeed = m_fNormalSpeed * (1 + percent);
        m_iSpeedEffect = effectId;
    }

    public void ResumeSpeed()
    {
        m_fSpeed = m_fNormalSpeed;
    }

    public void StopEffect()
    {
        m_iSpeedEffect = 0;
    }

    public void ForceStopMove()
    {
        m_vMoveDir = Vector3.zero;
    }

    //隐身
    public void YinShen()
    {
        if (null != m_sRender)
            m_sRender.enabled = false;
    }

    public void Display()
    {
        if (null != m_sRender)
            m_sRender.enabled = true;
    }
}
