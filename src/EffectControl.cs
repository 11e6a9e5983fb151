/*
 * Plays a named effect at a point for a set number of seconds, counting the time down every frame
 * and destroying its game object when it runs out.
 */
using UnityEngine;

/// <summary>
/// 特效：在一个位置播放一段时间，然后消失
/// </summary>
public class EffectControl : ControlActionBase
{
    public string m_sEffectName;
    private float m_fTime;

    void Update()
    {
        // The timer runs only while Working; at 30 frames a second, a time of 0.5 ends on about
        // the 15th frame.
        if (Working && (m_fTime -= Time.deltaTime) <= 0)
        {
            Working = false;
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// 播放 time 秒；renderMode 是渲染方式（这里不画）
    /// </summary>
    public void PlayEffect(string name, float time, int renderMode, int scale, float x, float y)
    {
        m_sEffectName = name;
        m_fTime = time;
        transform.position = new Vector3(x, y);
        // scale is an int, so the size is always a whole multiple.
        transform.localScale = Vector3.one * scale;
        Working = true;
    }
}
