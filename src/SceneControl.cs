/*
 * Builds buffer and effect models from the Buffer and Effect data tables and creates player
 * objects for the battle scene. AddMPlayer puts the player's controls on one new GameObject. It
 * gives each ControlActionBase there a fresh session ID, the target and the shared
 * ModelGameObject, then registers the model under that ID so GetGameObject can find it later.
 */
using System.Collections.Generic;
using UnityEngine;
using EasyMotion2D;

/// <summary>
/// 战斗场景：buffer 和特效表，场景里的战斗对象
/// </summary>
public class SceneControl : MonoBehaviour
{
    public static SceneControl mSelf;

    private Dictionary<int, ModelGameObject> m_GameObjects = new Dictionary<int, ModelGameObject>();
    /// <summary>
    /// Last ID handed out; it is incremented before use, so the first player gets 1.
    /// </summary>
    private int m_iSessionId;

    void Awake()
    {
        // Each Awake overwrites mSelf, so mSelf reaches the last SceneControl to wake.
        mSelf = this;
    }

    /// <summary>
    /// 按效果 ID 从 Buffer 表新建一个 buffer，表中没有时为 null
    /// </summary>
    public ModelBuffer GetMBuffer(int id)
    {
        WDBSheet t = CDataMgr.Buffer;
        // An unknown ID returns null here; the field lookups below would throw on it.
        if (null == t.GetData(id))
        {
            return null;
        }
        ModelBuffer model = new ModelBuffer();
        model.Id = id;
        model.PubEffect_Id = (string)t.GetData(id, "PubEffect_Id");
        model.EffectIds = (string)t.GetData(id, "EffectIds");
        // The casts follow the table's type row, so a column of another type throws
        // InvalidCastException.
        model.Param_1 = (int)t.GetData(id, "Param_1");
        model.Param_2 = (int)t.GetData(id, "Param_2");
        model.Param_3 = (int)t.GetData(id, "Param_3");
        model.Level = (int)t.GetData(id, "Level");
        // Only table fields are filled; AddTime, BeginTime and IsCheck keep their defaults.
        model.Time = (float)t.GetData(id, "Time");
        return model;
    }

    public ModelEffect GetEffectModelById(int id)
    {
        WDBSheet t = CDataMgr.Effect;
        if (null == t.GetData(id))
        {
            return null;
        }
        ModelEffect model = new ModelEffect();
        model.Name = (string)t.GetData(id, "Name");
        model.Colligation = (string)t.GetData(id, "Colligation");
        model.X_Dis = (float)t.GetData(id, "X_Dis");
        model.Y_Dis = (float)t.GetData(id, "Y_Dis");
        model.RenderMode = (int)t.GetData(id, "RenderMode");
        return model;
    }

    public EffectControl GetEffect()
    {
        return new GameObject("Effect").AddComponent<EffectControl>();
    }

    public ModelGameObject GetGameObject(int sessionId)
    {
        ModelGameObject mgo = null;
        m_GameObjects.TryGetValue(sessionId, out mgo);
        return mgo;
    }

    /// <summary>
    /// 在 pos 放一个新的玩家对象，面向 dir
    /// </summary>
    public ModelGameObject AddMPlayer(int target, int id, int life, int level, Vector3 pos, Vector3 dir)
    {
        GameObject go = new GameObject("Player_" + id);
        go.transform.position = pos;
        ModelGameObject mgo = new ModelGameObject();
        mgo.Life = life;
        mgo.Level = level;
        mgo.CAction = go.AddComponent<ActionControl>();
        mgo.CAction.m_vDir = dir;
        go.AddComponent<SpriteRenderer>();
        go.AddComponent<SpriteAnimation>();
        mgo.CMove = go.AddComponent<MoveControl>();
        go.AddComponent<ComAttackControl>();
        go.AddComponent<SkillControl>();
        mgo.CUnderAttack = go.AddComponent<UnderAttackControl>();
        mgo.CUnderAttack.Life = life;
        go.AddComponent<PlayerControl>();
        go.AddComponent<PlayerAIControl>();
        go.AddComponent<PlayerAutoAIControl>();
        //最后加，它的 Awake 要找到上面的控制
        go.AddComponent<BufferControl>();

        ++m_iSessionId;
        // Each ControlActionBase on the object or its children gets the same session ID, target
        // and model.
        foreach (ControlActionBase c in go.GetComponentsInChildren<ControlActionBase>())
        {
            c.SessionId = m_iSessionId;
            c.Target = target;
            c.Data = mgo;
        }
        // The caller gets the model, not the ID; each control keeps the ID in SessionId.
        m_GameObjects[m_iSessionId] = mgo;
        return mgo;
    }
}
