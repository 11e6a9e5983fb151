/*
 * Holds a combat object's facing direction, the horizontal range it may stand in, and its current
 * player state.
 */
using UnityEngine;

/// <summary>
/// 动作控制：面对的方向、能站的范围和对象的状态
/// </summary>
public class ActionControl : MonoBehaviour
{
    public Vector3 m_vDir = new Vector3(1, 0);
    public float m_fStopLeft = float.MinValue;
    public float m_fStopRight = float.MaxValue;
    public GameingData.PlayerState CurrStatus;

    public Vector3 CurrDir()
    {
        return m_vDir;
    }

    /// <summary>
    /// 把位置限制在能站的左右范围里
    /// </summary>
    public Vector3 SetStopRange(Vector3 pos)
    {
        // Clamps x into [m_fStopLeft, m_fStopRight]; with the default bounds nothing changes,
        // while bounds 0 and 10 turn an x of 12 into 10 and an x of -3 into 0.
        pos.x = System.Math.Max(m_fStopLeft, System.Math.Min(pos.x, m_fStopRight));
        return pos;
    }
}
