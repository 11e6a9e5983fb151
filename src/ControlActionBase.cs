/*
 * Base class for combat-object behaviours. On Start it caches the scene control's shared instance
 * and the sibling SpriteRenderer and ActionControl, which subclasses then reach through the
 * read-only properties. Data, Target and SessionId are set by other code.
 */
using UnityEngine;
using EasyMotion2D;

/// <summary>
/// 战斗对象各控制的基类：所在场景、渲染、动作控制和对象数据
/// </summary>
public class ControlActionBase : MonoBehaviour
{
    public SceneControl m_sSceneControl;
    public SpriteRenderer m_sRender;
    public ActionControl m_aActionControl;

    /// <summary>
    /// 对象的数据（属性、各控制），场景创建对象时给
    /// </summary>
    public ModelGameObject Data;

    /// <summary>
    /// 阵营
    /// </summary>
    public int Target;

    public int SessionId;

    /// <summary>
    /// 是否在工作（眩晕时停下）
    /// </summary>
    public bool Working = true;

    public SpriteRenderer SpriteRender
    {
        get { return m_sRender; }
    }

    public ActionControl ActionControl
    {
        get { return m_aActionControl; }
    }

    /// <summary>
    /// 对象的攻击控制，攻击和技能的伤害加成在它上面
    /// </summary>
    public ComAttackControl CAttack
    {
        // Looked up on every access instead of cached, so it also finds a ComAttackControl added
        // later.
        get { return GetComponent<ComAttackControl>(); }
    }

    /// <summary>
    /// Until this runs, the cached scene, renderer and action control references are null.
    /// </summary>
    protected void Start()
    {
        m_sSceneControl = SceneControl.mSelf;
        m_sRender = GetComponent<SpriteRenderer>();
        m_aActionControl = GetComponent<ActionControl>();
    }
}
