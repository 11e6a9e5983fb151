/*
 * Keeps the list of timed effects on one game object and applies, refreshes and ends them.
 * CreateBuffer turns incoming params into a buffer model, and ProcessBuffer applies each of its
 * effect ids once. Most stat handlers add an amount derived from Param_1 × Level to a stat on the
 * attack, skill or under-attack controller and store the model in m_mBuffers. Knock-up,
 * knock-back, heal, cooldown reset, duration extension and revive act at once and are not kept.
 * Each frame Update passes every stored entry to ProcessBuffering, whose Processing handler takes
 * the same amount back off and removes the entry once its time is up. Stun switches all action
 * controllers off until its own expiry, and LateUpdate keeps its effect pinned to the body.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using EasyMotion2D;

/// <summary>
/// 装飞对象的buff项的控制类
/// </summary>
public class BufferControl :ControlActionBase
{
    /// <summary>
    /// 当前buff类
    /// </summary>
	public List<ModelBuffer> m_mBuffers = new List<ModelBuffer>();//保存buff

    /// <summary>
    /// 最大数量
    /// </summary>
    public int m_iMaxCount = 20;//保存最大数量

    
    /// <summary>
    /// 装飞对象的控制移动类
    /// </summary>
    public MoveControl m_cMove;

    /// <summary>
    /// 装飞对象的控制普通攻击类
    /// </summary>
    public ComAttackControl m_cComAttack;

    /// <summary>
    /// 装飞对象的控制技能攻击类
    /// </summary>
    public SkillControl m_cSkill;

    /// <summary>
    ///  装飞对象的控制受攻击类
    /// </summary>
    public UnderAttackControl m_cUnderAttack;

    /// <summary>
    /// 装飞对象的怪物ai控制类
    /// </summary>
    public MonsterAIControl m_cAIControl;


    /// <summary>
    /// 装飞对象的眩晕效果
    /// </summary>
    public EffectControl m_cSwoonEffect;

    /// <summary>
    /// 装飞对象为精灵数据
    /// </summary>
    private SpriteTransform m_SwoonRoot;

    /// <summary>
    /// 装飞对象为矩形属性
    /// </summary>
    private string m_sColligation;

    /// <summary>
    /// 装飞对象为距离X数据
    /// </summary>
    private float m_fSwoonX_Dis;

    /// <summary>
    /// 装飞对象为距离y数据
    /// </summary>
    private float m_fSwoonY_Dis;

    /// <summary>
    /// buffer参数
    /// </summary>
    private ModelBufferParams tempBufferParams = new ModelBufferParams();


    /// <summary>
    /// Runs the base Start first, then fills each controller reference left unset in the Inspector
    /// from a component on the same GameObject. A controller that is absent stays null, which is
    /// why every handler below checks for null before touching one.
    /// </summary>
    void Awake()
    {
        base.Start();
        if (m_cMove == null)
            m_cMove = GetComponent<MoveControl>();
        if (m_cComAttack == null)
            m_cComAttack = GetComponent<ComAttackControl>();
        
        if (m_cSkill == null)
            m_cSkill = GetComponent<SkillControl>();
        if (m_cUnderAttack == null)
            m_cUnderAttack = GetComponent<UnderAttackControl>();
        if (m_sRender == null)
            m_sRender = GetComponent<EasyMotion2D.SpriteRenderer>();
        if (m_cAIControl == null)
            m_cAIControl = GetComponent<MonsterAIControl>();
    }

    /// <summary>
    /// 控制buff
    /// </summary>
    void Update()
	{
        // The Processing handlers remove expired entries from this list, so it is walked from the
        // end: a removal leaves the entries still to be handled where they are.
        for (int i = m_mBuffers.Count - 1; i >= 0; --i)
        {
            ProcessBuffering(m_mBuffers[i]);
        }
	}

    /// <summary>
    /// LateUpdate runs after every Update of the frame, so the stun effect is placed after the body
    /// has moved. While the effect plays, its position is rebuilt each frame as the object's
    /// position, plus the anchor's position found by the name in m_sColligation, plus the stored
    /// X/Y distance. ProcessSwoon uses the same sum for the first frame, so the two must stay in
    /// step.
    /// </summary>
    void LateUpdate()
    {
        //眩晕效果
        if (m_cSwoonEffect != null && m_cSwoonEffect.Working)
        {
            // The anchor is looked up again each frame rather than reused, and a missing anchor
            // only drops its part of the sum: body at (4,1), no anchor and distance (0,2) gives
            // (4,3).
            m_SwoonRoot = SpriteRender.GetSpriteTransform(m_sColligation);
            Vector3 temp = this.transform.position;
            if (m_SwoonRoot != null)
            {
                temp.x += m_SwoonRoot.position.x;
                temp.y += m_SwoonRoot.position.y;
            }
            temp.x += m_fSwoonX_Dis;
            temp.y += m_fSwoonY_Dis;
            m_cSwoonEffect.transform.position = temp;
        }
    }

    /// <summary>
    /// 创建buffer
    /// </summary>
    public ModelBuffer CreateBuffer(ModelBufferParams buffer)
    {
        // Params with an effect id of 0 or less give null and change nothing. Otherwise the model
        // from GetMBuffer, which may be null if the scene has no buffer for the id, is applied
        // through ProcessBuffer at once and handed back. Whether it was also stored in m_mBuffers
        // depends on its effect handlers.
        if (null != buffer && buffer.EffectId > 0)
        {
            ModelBuffer model = GetMBuffer(buffer);
            ProcessBuffer(model);

            return model;
        }
        return null;
    }

    /// <summary>
    /// 把buff添加到当前Buffer类里面
    /// </summary>
    private void PushBuffer(ModelBuffer buffer)
    {
        // Entries without a positive Id are not stored, yet the size check below still runs.
        if (null != buffer && buffer.Id > 0)
        {
            m_mBuffers.Add(buffer);
        }

        if (m_mBuffers.Count > m_iMaxCount)
        {
            // When a push takes the list past m_iMaxCount, the oldest entry makes room: it is
            // ended now through its own expiry step, which undoes its change and removes it.
            m_mBuffers[0].BeginTime = 0;
            ProcessBuffering(m_mBuffers[0]);
        }
    }

    /// <summary>
    /// 处理buffer 当前的ID效果
    /// </summary>
    private void ProcessBuffer(ModelBuffer GBuffer)
    {
        // Applies each effect id of GBuffer once. For each id the shared tempBufferParams field is
        // refilled from GBuffer's level, params, time and check flag and passed to GetMBuffer.
        // Each per-id model therefore takes the outer buffer's values wherever they are not -1.
        // The field is reused across iterations and across calls, so nothing may hold on to it
        // between calls.
        if (null != GBuffer)
        {
            int[] effect_ids = GBuffer.GetEffectIds();
            if (null == effect_ids)
            {
                return;
            }

            for (int i = 0; i < effect_ids.Length; ++i)
            {
                tempBufferParams.EffectId = effect_ids[i];
                tempBufferParams.Level = GBuffer.Level;
                tempBufferParams.Param1 = GBuffer.Param_1;
                tempBufferParams.Param2 = GBuffer.Param_2;
                tempBufferParams.Param3 = GBuffer.Param_3;
                // Time is cast to int here. GetMBuffer copies it only when it is above 0, so a
                // zero or negative time keeps the model's own time.
                tempBufferParams.Time = (int)GBuffer.Time;
                tempBufferParams.IsCheck = GBuffer.IsCheck;

                ModelBuffer model = GetMBuffer(tempBufferParams);

                // The handler is chosen by the per-id model's PubEffect_Id, parsed as an integer.
                // int.Parse throws a FormatException if that string is not a plain integer, and
                // the exception ends the loop over the remaining ids.
                int id = int.Parse(model.PubEffect_Id);
                switch (id)
                {
                    // Knock-up acts at once when IsCheck is set and is never stored: the model is
                    // dropped, so no expiry handler runs for it. Without an under-attack
                    // controller, nothing happens.
                    case 12000:
                        {
                            if (null != m_cUnderAttack)
                            {
                                if (model.IsCheck)
                                {
                                    m_cUnderAttack.UnderAttackFly(model.Param_1, model.Param_2, model.Param_3);
                                }
                                //因为击飞直接执行就不给buffer处理，不需要放入缓存
                                model = null;
                            }
                        }
                        break;
                    // Knock-back also acts at once. The Remove drops any stored entry equal to
                    // this model, so it cannot linger and be picked up by ProcessBuffering.
                    case 13000:
                        {
                            if (null != m_cUnderAttack)
                            {
                                if (model.IsCheck)
                                {
                                    m_cUnderAttack.UnderAttackMove(model.Param_1, model.Param_2, model.Param_3);
                                }
                                //因为击退直接执行就不给buffer处理，不需要放入缓存,
                                m_mBuffers.Remove(model);
                                model = null;
                            }

                        }
                        break;
                    //眩晕
                    case 10000:
                        {
                            // Stun is handled by ProcessSwoon. Besides storing the model, it sets
                            // up the visual effect and disables every controller.
                            ProcessSwoon(model);
                        }
                        break;
                    //攻击力
                    case 50:
                        {
                            Process50(model);
                        }
                        break;
                    //防御力
                    case 60:
                        {
                            Process60(model);
                        }
                        break;
                    //魔法攻击力
                    case 70:
                        {
                            Process70(model);
                        }
                        break;
                    //魔法防御
                    case 80:
                        {
                            Process80(model);
                        }
                        break;
                    //技能攻击力
                    case 90:
                        {
                            Process90(model);
                        }
                        break;
                    //技能防御
                    case 100:
                        {
                            Process100(model);
                        }
                        break;
                    //命中率
                    case 110:
                        {
                            Process110(model);
                        }
                        break;
                    case 120:
                        {
                            Process120(model);
                        }
                        break;
                    //暴击率
                    case 130:
                        {
                            Process130(model);
                        }
                        break;
                    //伤害减少
                    case 170:
                        {
                            Process170(model);
                        }
                        break;
                    //加血
                    case 1010:
                        {
                            // Heal is applied once and never stored, so ProcessBuffering has no
                            // case for it.
                            Process1010(model);
                        }
                        break;
                    //伤害加深
                    case 1050:
                        {
                            Process1050(model);
                        }
                        break;
                    //伤害减免
                    case 1060:
                        {
                            Process1060(model);
                        }
                        break;
                    //魔法伤害加深
                    case 1070:
                        {
                            Process1070(model);
                        }
                        break;
                    //魔法免伤
                    case 1080:
                        {
                            Process1080(model);
                        }
                        break;
                    //技能伤害加深
                    case 1090:
                        {
                            Process1090(model);
                        }
                        break;
                    //技能免伤
                    case 1100:
                        {
                            Process1100(model);
                        }
                        break;
                    //闪避率
                    case 1200:
                        {
                            Process1200(model);
                        }
                        break;
                    //爆击率
                    case 1300:
                        {
                            Process1300(model);
                        }
                        break;
                    //持续时间延长
                    case 2050:
                        {
                            // Extends a buffer that is already stored. It only looks in
                            // m_mBuffers, so it must arrive after the buffer it targets.
                            Process2050(model);
                        }
                        break;
                    //技能冷却时间减免
                    case 2030:
                        {
                            Process2030(model);
                        }
                        break;
                    //技能冷却时间重置、冲破
                    case 2040:
                        {
                            Process2040(model);
                        }
                        break;
                    //速度改变
                    case 11000:
                        {
                            Process11000(model);
                        }
                        break;
                    //复活
                    case 15000:
                        Process15000(model);
                        break;
                    //免伤罩子
                    case 16000:
                        Process16000(model);
                        break;
                    //移形幻影
                    case 18000:
                        Process18000(model);
                        break;
                    //隐身
                    case 19000:
                        Process19000(model);
                        break;
                    // Effect ids without a case are ignored without any error.
                    default:
                        break;
                }
            }
        }
    }

    //充持续buffer不停的控制
    private void ProcessBuffering(ModelBuffer buffer)
    {
        // Called each frame for every stored entry, and once by PushBuffer when it evicts the
        // oldest entry. For each of the entry's effect ids it runs the matching expiry check, and
        // an entry that has run out undoes its change and is removed. This switch uses the stored
        // entry's own effect ids, whereas ProcessBuffer switches on each per-id model's
        // PubEffect_Id. Ids that ProcessBuffer applies only once have no case here.
        if (buffer != null)
        {
            int[] effect_ids = buffer.GetEffectIds();
            if (effect_ids == null)
            {
                return;
            }
            for (int i = 0; i < effect_ids.Length; ++i)
            {
                int effect_id = effect_ids[i];
                switch (effect_id)
                {
                    //眩晕
                    case 10000:
                        {
                            // Once the stun has run out, the controllers are switched back on only
                            // if the attack controller's state is not GameOver. A stun that ends
                            // after the game is over leaves them off.
                            if ((Client.GetServerTimeMills() - buffer.BeginTime) >= buffer.TotalTime())
                            {
                                //最后处理
                                if (null != m_cComAttack && GameingData.PlayerState.GameOver != m_cComAttack.ActionControl.CurrStatus)
                                {
                                    AllWorking(true);
                                }
                                // Setting buffer to null makes any later effect id of the same
                                // entry fall through, since every Processing handler ignores null.
                                // Clearing m_cSwoonEffect stops LateUpdate from moving the effect.
                                m_mBuffers.Remove(buffer);
                                buffer = null;
                                m_cSwoonEffect = null;
                            }
                        }
                        break;
                    //攻击力
                    case 50:
                        {
                            Processing50(buffer);
                        }
                        break;
                    //防御力
                    case 60:
                        {
                            Processing60(buffer);
                        }
                        break;
                    //魔法攻击力
                    case 70:
                        {
                            Processing70(buffer);
                        }
                        break;
                    //魔法防御
                    case 80:
                        {
                            Processing80(buffer);
                        }
                        break;
                    //技能攻击力
                    case 90:
                        {
                            Processing90(buffer);
                        }
                        break;
                    //技能防御
                    case 100:
                        {
                            Processing100(buffer);
                        }
                        break;
                    //命中率
                    case 110:
                        {
                            Processing110(buffer);
                        }
                        break;
                    case 120:
                        {
                            Processing120(buffer);
                        }
                        break;
                    //暴击率
                    case 130:
                        {
                            Processing130(buffer);
                        }
                        break;
                    //伤害减少
                    case 170:
                        {
                            Processing170(buffer);
                        }
                        break;
                    //伤害加深
                    case 1050:
                        {
                            Processing1050(buffer);
                        }
                        break;
                    //伤害减免
                    case 1060:
                        {
                            Processing1060(buffer);
                        }
                        break;
                    //魔法伤害加深
                    case 1070:
                        {
                            Processing1070(buffer);
                        }
                        break;
                    //魔法免伤
                    case 1080:
                        {
                            Processing1080(buffer);
                        }
                        break;
                    //技能伤害加深
                    case 1090:
                        {
                            Processing1090(buffer);
                        }
                        break;
                    //技能免伤
                    case 1100:
                        {
                            Processing1100(buffer);
                        }
                        break;
                    //闪避率
                    case 1200:
                        {
                            Processing1200(buffer);
                        }
                        break;
                    //爆击率
                    case 1300:
                        {
                            Processing1300(buffer);
                        }
                        break;
                    //技能冷却时间减免
                    case 2030:
                        {
                            Processing2030(buffer);
                        }
                        break;
                    //速度改变
                    case 11000:
                        {
                            Processing11000(buffer);
                        }
                        break;
                    //免伤罩子
                    case 16000:
                        Processing16000(buffer);
                        break;
                    //移形幻影
                    case 18000:
                        Processing18000(buffer);
                        break;
                    //隐身
                    case 19000:
                        Processing19000(buffer);
                        break;
                    default:
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Maps a value type to the factor applied to Param_1 × Level. Type 0 is in ten-thousandths
    /// (factor 0.0001) and type 1 is a plain number (factor 1). Any other type gives 0, so both
    /// helpers then add and subtract nothing.
    /// </summary>
    private float getCoeffOfType(int bufferValueType)
    {
        float inBufferCoeff = 0.0f;
        switch (bufferValueType)
        {
            //类型0 ： 万分号
            case 0:
                inBufferCoeff = 0.0001f;
                break;
            //类型1 :  数值
            case 1:
                inBufferCoeff = 1;
                break;
            default:
                break;
        }

        return inBufferCoeff;
    }

    /// <summary>
    /// Shared add step for the helper-based stats. Param_2, when not negative, replaces Level; then
    /// Param_1 × Level × factor is added, BeginTime is stamped and the model is stored. For
    /// example, type 0 with Param_1 500 and Param_2 2 adds 500 × 2 × 0.0001 = 0.1. A null model or
    /// a Param_1 of 0 returns the input unchanged and stores nothing.
    /// </summary>
    private float AddBufferHelper(float inValue, ModelBuffer model, int bufferValueType)
    {
        float inBufferCoeff = getCoeffOfType(bufferValueType);

        if (model != null && model.Param_1 != 0)
        {
            if (model.Param_2 >= 0)
                model.Level = model.Param_2;
            inValue += model.Param_1 * model.Level * inBufferCoeff;
            model.BeginTime = Client.GetServerTimeMills();
            PushBuffer(model);
        }
        return inValue;
    }

    /// <summary>
    /// Takes off Param_1 × Level × factor using the Level the model holds now, which is the one
    /// AddBufferHelper set, so the same amount comes back off; it then drops the entry. The model
    /// must not be null, and both callers check this.
    /// </summary>
    private float SubBufferHelper(float inValue, ModelBuffer model, int bufferValueType)
    {
        float inBufferCoeff = getCoeffOfType(bufferValueType);


        inValue -= model.Param_1 * model.Level * inBufferCoeff;
        RemoveBuffer(model);

        return inValue;
    }
    
    //眩晕
    private void ProcessSwoon(ModelBuffer model)
    {
        // Only a model whose Id is exactly 10000 is treated as stun; anything else reaching this
        // case is ignored. Param_1, when positive, replaces the duration. Param_2, when positive,
        // picks the effect model to show.
        if (model != null && model.Id == 10000) //眩晕 
        {
            if (model.Param_1 > 0)
            {
                model.Time = model.Param_1;
            }

            if (model.Param_2 > 0)//param2为眩晕特效表现
            {
                // An effect object is taken from the scene. If it or its effect model is missing,
                // the stun still applies without a visual.
                m_cSwoonEffect = m_sSceneControl.GetEffect();
                if (m_cSwoonEffect != null)
                {
                    ModelEffect mEffect = m_sSceneControl.GetEffectModelById(model.Param_2);
                    if (mEffect != null)
                    {
                        m_sColligation = mEffect.Colligation;
                        m_SwoonRoot = SpriteRender.GetSpriteTransform(m_sColligation);
                        // An anchor found without a sprite is rebuilt: CalculateData is run on the
                        // SpriteAnimation and the anchor is looked up again. If it is still
                        // missing, its offset is left out of the position.
                        if (null != m_SwoonRoot && null == m_SwoonRoot.sprite)
                        {
                            SpriteAnimation sa = GetComponent<SpriteAnimation>();
                            sa.CalculateData();

                            m_SwoonRoot = SpriteRender.GetSpriteTransform(m_sColligation);
                        }

                        float posX = this.transform.position.x;
                        float posY = this.transform.position.y;
                        if (m_SwoonRoot != null)
                        {
                            posX += m_SwoonRoot.position.x;
                            posY += m_SwoonRoot.position.y;
                        }

                        // The distances are kept in fields so LateUpdate can add the same offset
                        // on every later frame.
                        m_fSwoonX_Dis = mEffect.X_Dis;
                        m_fSwoonY_Dis = mEffect.Y_Dis;

                        //传动作进去移动版，控制比较好
                        m_cSwoonEffect.PlayEffect(mEffect.Name, model.TotalTime() / 1000.0f,
                            mEffect.RenderMode, 1, posX+m_fSwoonX_Dis, 
                            posY+m_fSwoonY_Dis);
                    }
                }
            }

            // BeginTime is stamped before the entry is stored, since the stun branch of
            // ProcessBuffering measures from it.
            model.BeginTime = Client.GetServerTimeMills();
            // All controllers are switched off only after the effect is set up. They are switched
            // back on by the stun branch of ProcessBuffering. A new stun replaces the one still
            // running, so only the later one's end switches them back on.
            AllWorking(false);
            // A running stun with the same PubEffect_Id is dropped without its expiry step, so the
            // controllers are not switched back on in between.
            ModelBuffer mBuffer = GetMBufferingByPubEffectId(model.PubEffect_Id);
            if (null != mBuffer)
            {
                RemoveBuffer(mBuffer);
            }
            PushBuffer(model);
        }
    }

    //眩晕所有工作状态
    private void AllWorking(bool working)
    {
        // When switching off, movement is force-stopped before the mover is disabled, so the
        // object does not keep its motion. The three player controls are looked up on every call
        // and skipped when absent, so objects lacking any of them still work.
        if (!working && null != m_cMove)
            m_cMove.ForceStopMove();

        if (null != m_cAIControl)
            m_cAIControl.Working = working;

        if (null != m_cMove)
            m_cMove.Working = working;

        if (null != m_cComAttack)
            m_cComAttack.Working = working;

        if (null != m_cSkill)
            m_cSkill.Working = working;

        PlayerControl cPlayerControl = GetComponent<PlayerControl>();
        if (null != cPlayerControl)
            cPlayerControl.Working = working;

        PlayerAIControl cPlayerAIControl = GetComponent<PlayerAIControl>();
        if (null != cPlayerAIControl)
            cPlayerAIControl.Working = working;

        PlayerAutoAIControl cPlayerAutoAIControl = GetComponent<PlayerAutoAIControl>();
        if (null != cPlayerAutoAIControl)
            cPlayerAutoAIControl.Working = working;
    }
    
    //攻击力
    void Process50(ModelBuffer model)
    {
        // Most plain stat buffs below follow this pattern. Param_1 × Level is added to the stat,
        // BeginTime is stamped and the model is stored; the matching Processing handler later
        // subtracts the same product. For example, Param_1 20 at Level 3 adds 60. A Param_1 of 0
        // stores nothing.
        if (model != null && null != m_cComAttack && model.Param_1 != 0)
        {
            m_cComAttack.Data.AddedPhysics_Attack += model.Param_1 * model.Level;
            model.BeginTime = Client.GetServerTimeMills();
            PushBuffer(model);
        }
    }

    void Processing50(ModelBuffer model)
    {
        // The buff ends once more than TotalTime() × 1000 has passed on the server clock since
        // BeginTime; a TotalTime of 5 ends after more than 5000. The subtraction uses Level as it
        // is at that moment, so Level must not change while the entry is stored, or the stat would
        // not return to its old value.
        if (model != null && (Client.GetServerTimeMills() - model.BeginTime > model.TotalTime() * 1000))
        {
            if (null != m_cComAttack)
            {
                // If the controller is gone, the stat is left alone but the entry is still
                // removed, so an expired entry never stays in the list.
                m_cComAttack.Data.AddedPhysics_Attack -= model.Param_1 * model.Level;
            }
            RemoveBuffer(model);
        }
    }

    //防御力
    void Process60(ModelBuffer model)
    {
        if (model != null && null != m_cUnderAttack && model.Param_1 != 0)
        {
            // Adds to the under-attack controller's data rather than the attack controller's;
            // Processing60 subtracts from the same field.
            m_cUnderAttack.Data.AddedPhysics_Defence += model.Param_1 * model.Level;
            model.BeginTime = Client.GetServerTimeMills();
            PushBuffer(model);
        }
    }

    void Processing60(ModelBuffer model)
    {
        if (model != null && (Client.GetServerTimeMills() - model.BeginTime > model.TotalTime() * 1000))
        {
            if (null != m_cUnderAttack)
            {
                m_cUnderAttack.Data.AddedPhysics_Defence -= model.Param_1 * model.Level;
            }
            RemoveBuffer(model);
        }
    }

    //魔法攻击力
    void Process70(ModelBuffer model)
    {
        if (model != null && null != m_cComAttack && model.Param_1 != 0)
        {
            // Same add step as Process50, but on the magic attack field; Processing70 must
            // subtract from that same field.
            m_cComAttack.Data.AddedMagic_Attack += model.Param_1 * model.Level;
            model.BeginTime = Client.GetServerTimeMills();
            PushBuffer(model);
        }
    }

    void Processing70(ModelBuffer model)
    {
        if (model != null && (Client.GetServerTimeMills() - model.BeginTime > model.TotalTime() * 1000))
        {
            if (null != m_cComAttack)
            {
                m_cComAttack.Data.AddedMagic_Attack -= model.Param_1 * model.Level;
            }
            RemoveBuffer(model);
        }
    }

    //魔法防御
    void Process80(ModelBuffer model)
    {
        if (model != null && null != m_cUnderAttack && model.Param_1 != 0)
        {
            // Same add step as Process60, on the magic defence field of the under-attack data.
            m_cUnderAttack.Data.AddedMagic_Defence += model.Param_1 * model.Level;
            model.BeginTime = Client.GetServerTimeMills();
            PushBuffer(model);
        }
    }

    void Processing80(ModelBuffer model)
    {
        if (model != null && (Client.GetServerTimeMills() - model.BeginTime > model.TotalTime() * 1000))
        {
            if (null != m_cUnderAttack)
            {
                m_cUnderAttack.Data.AddedMagic_Defence -= model.Param_1 * model.Level;
            }
            RemoveBuffer(model);
        }
    }

    //技能攻击力
    void Process90(ModelBuffer model)
    {
        if (model != null && null != m_cSkill && model.Param_1 != 0)
        {
            // Goes to the skill controller's data, so it depends on m_cSkill rather than the
            // attack controller.
            m_cSkill.Data.AddedStunt_Attack += model.Param_1 * model.Level;
            model.BeginTime = Client.GetServerTimeMills();
            PushBuffer(model);
        }
    }

    void Processing90(ModelBuffer model)
    {
        if (model != null && (Client.GetServerTimeMills() - model.BeginTime > model.TotalTime() * 1000))
        {
            if (null != m_cSkill)
            {
                m_cSkill.Data.AddedStunt_Attack -= model.Param_1 * model.Level;
            }
            RemoveBuffer(model);
        }
    }

    //技能防御
    void Process100(ModelBuffer model)
    {
        if (model != null)
        {
            // Unlike most handlers, this one fetches the under-attack controller when the field is
            // null before it gives up.
            if (null == m_cUnderAttack)
                m_cUnderAttack = GetComponent<UnderAttackControl>();
            if (null != m_cUnderAttack && model.Param_1 != 0)
            {
                m_cUnderAttack.Data.AddedStunt_Defence += model.Param_1 * model.Level;
                model.BeginTime = Client.GetServerTimeMills();
                PushBuffer(model);
            }
        }
    }
    
    void Processing100(ModelBuffer model)
    {
        if (model != null && (Client.GetServerTimeMills() - model.BeginTime > model.TotalTime() * 1000))
        {
            if (null != m_cUnderAttack)
            {
                m_cUnderAttack.Data.AddedStunt_Defence -= model.Param_1 * model.Level;
            }
            RemoveBuffer(model);
        }
    }

    //命中率
    void Process110(ModelBuffer model)
    {
        if (model != null)
        {
            if (null == m_cUnderAttack)
                m_cUnderAttack = GetComponent<UnderAttackControl>();
            if (null != m_cUnderAttack && model.Param_1 != 0)
            {
                // Also fetches the under-attack controller when missing; the product goes into
                // AddedHit and Processing110 subtracts it on expiry.
                m_cUnderAttack.Data.AddedHit += model.Param_1 * model.Level;
                model.BeginTime = Client.GetServerTimeMills();
                PushBuffer(model);
            }
        }
    }

    void Processing110(ModelBuffer model)
    {
        if (model != null && (Client.GetServerTimeMills() - model.BeginTime > model.TotalTime() * 1000))
        {
            if (null != m_cUnderAttack)
            {
                m_cUnderAttack.Data.AddedHit -= model.Param_1 * model.Level;
            }
            RemoveBuffer(model);
        }
    }

    void Process120(ModelBuffer model)
    {
        if (null != m_cUnderAttack)
        {
            // Adds Param_1 × Level as a plain number (type 1) to AddedDuck; the result is
            // truncated to int on the way back. AddBufferHelper handles Level and storage.
            m_cUnderAttack.Data.AddedDuck = (int)AddBufferHelper(m_cUnderAttack.Data.AddedDuck, model, 1);
        }
    }

    void Processing120(ModelBuffer model)
    {
        // Ends when the model's IsBufferEnd flag is set, instead of by the clock comparison the
        // other handlers use.
        if (null != m_cUnderAttack && null != model && model.IsBufferEnd)
        {
            m_cUnderAttack.Data.AddedDuck = (int)SubBufferHelper(m_cUnderAttack.Data.AddedDuck,model,1);
        }
    }

    //暴击率
    void Process130(ModelBuffer model)
    {
        if (model != null)
        {
            if (null == m_cUnderAttack)
                m_cUnderAttack = GetComponent<UnderAttackControl>();
            if (null != m_cUnderAttack && model.Param_1 != 0)
            {
                // Param_2, when not negative, overrides Level before the product is taken.
                // Processing130 reads that overridden Level back, so the amounts added and taken
                // off match.
                if (model.Param_2 >= 0)
                    model.Level = model.Param_2;
                m_cUnderAttack.Data.AddedCrt += model.Param_1 * model.Level;
                model.BeginTime = Client.GetServerTimeMills();
                PushBuffer(model);
            }
        }
    }

    void Processing130(ModelBuffer model)
    {
        if (model != null && (Client.GetServerTimeMills() - model.BeginTime > model.TotalTime() * 1000))
        {
            if (null != m_cUnderAttack)
            {
                m_cUnderAttack.Data.AddedCrt -= model.Param_1 * model.Level;
            }
            RemoveBuffer(model);
        }
    }

    //伤害减少
    void Process170(ModelBuffer model)
    {
        if (model != null && null != m_cUnderAttack && model.Param_1 != 0)
        {
            // Same pattern, on AddedDamage of the under-attack data.
            m_cUnderAttack.Data.AddedDamage += model.Param_1 * model.Level;
            model.BeginTime = Client.GetServerTimeMills();
            PushBuffer(model);
        }
    }

    void Processing170(ModelBuffer model)
    {
        if (model != null && (Client.GetServerTimeMills() - model.BeginTime > model.TotalTime() * 1000))
        {
            if (null != m_cUnderAttack)
            {
                m_cUnderAttack.Data.AddedDamage -= model.Param_1 * model.Level;
            }
            RemoveBuffer(model);
        }
    }

    //加血万分比
    void Process1010(ModelBuffer model)
    {
        if (model != null && null != m_cUnderAttack && model.Param_1 != 0)
        {
            // Heals by Param_1 ten-thousandths of Data.Life, truncated; a negative Param_1 drains
            // instead, but never below 1 life. For example, Data.Life 2000 with Param_1 -5000
            // gives -1000; with 800 life left that would reach -200, so it becomes 1 - 800 = -799,
            // leaving 1.
            int life_add = (int)(m_cUnderAttack.Data.Life * (model.Param_1 / 10000.0f));
            int TempLife = m_cUnderAttack.Life + life_add;
            if (TempLife < 1)
            {
                life_add = 1 - m_cUnderAttack.Life;
            }
            m_cUnderAttack.AddLife(life_add,0);
        }
    }

    //伤害加深
    void Process1050(ModelBuffer model)
    {
        if (model != null && null != m_cComAttack && model.Param_1 != 0)
        {
            if (model.Param_2 >= 0)
                model.Level = model.Param_2;
            // Percentage buffs are in ten-thousandths: Param_1 300 at Level 2 adds 0.06 to the
            // multiplier, and Processing1050 subtracts the same 0.06.
            m_cComAttack.CAttack.m_fPhysicsPer += model.Param_1 * model.Level / 10000.0f;
            model.BeginTime = Client.GetServerTimeMills();
            PushBuffer(model);
        }
    }
    //伤害加深
    void Processing1050(ModelBuffer model)
    {
        if (model != null && (Client.GetServerTimeMills() - model.BeginTime > model.TotalTime() * 1000))
        {
            if (null != m_cComAttack)
            {
                m_cComAttack.CAttack.m_fPhysicsPer -= model.Param_1 * model.Level / 10000.0f;
            }
            RemoveBuffer(model);
        }
    }

    //伤害减免
    void Process1060(ModelBuffer model)
    {
        if (model != null && null != m_cUnderAttack && model.Param_1 != 0)
        {
            if (model.Param_2 >= 0)
                model.Level = model.Param_2;
            // Same ten-thousandths scale, on the under-attack controller's own m_fPhysicsPer
            // rather than the attack data.
            m_cUnderAttack.m_fPhysicsPer += model.Param_1 * model.Level / 10000.0f;
            model.BeginTime = Client.GetServerTimeMills();
            PushBuffer(model);
        }
    }

    //伤害减免
    void Processing1060(ModelBuffer model)
    {
        if (model != null && (Client.GetServerTimeMills() - model.BeginTime > model.TotalTime() * 1000))
        {
            if (null != m_cUnderAttack)
            {
                m_cUnderAttack.m_fPhysicsPer -= model.Param_1 * model.Level / 10000.0f;
            }
            RemoveBuffer(model);
        }
    }

    //魔法伤害加深
    void Process1070(ModelBuffer model)
    {
        if (model != null && null != m_cComAttack && model.Param_1 != 0)
        {
            if (model.Param_2 >= 0)
                model.Level = model.Param_2;
            // Param_2 replaces Level before the product is taken, as in Process1050; the amount
            // goes into the magic multiplier.
            m_cComAttack.CAttack.m_fMagicPer += model.Param_1 * model.Level / 10000.0f;
            model.BeginTime = Client.GetServerTimeMills();
            PushBuffer(model);
        }
    }
    //魔法伤害加深
    void Processing1070(ModelBuffer model)
    {
        if (model != null && (Client.GetServerTimeMills() - model.BeginTime > model.TotalTime() * 1000))
        {
            if (null != m_cComAttack)
            {
                m_cComAttack.CAttack.m_fMagicPer -= model.Param_1 * model.Level / 10000.0f;
            }
            RemoveBuffer(model);
        }
    }

    //魔法免伤
    void Process1080(ModelBuffer model)
    {
        if (model != null && null != m_cUnderAttack && model.Param_1 != 0)
        {
            if (model.Param_2 >= 0)
                model.Level = model.Param_2;
            m_cUnderAttack.m_fMagicPer += model.Param_1 * model.Level / 10000.0f;
            model.BeginTime = Client.GetServerTimeMills();
            PushBuffer(model);
        }
    }
    //魔法免伤
    void Processing1080(ModelBuffer model)
    {
        if (model != null && (Client.GetServerTimeMills() - model.BeginTime > model.TotalTime() * 1000))
        {
            if (null != m_cUnderAttack)
            {
                m_cUnderAttack.m_fMagicPer -= model.Param_1 * model.Level / 10000.0f;
            }
            RemoveBuffer(model);
        }
    }

    //技能伤害加深
    void Process1090(ModelBuffer model)
    {
        if (model != null && null != m_cSkill && model.Param_1 != 0)
        {
            if (model.Param_2 >= 0)
                model.Level = model.Param_2;
            // Goes to the skill controller's attack multiplier, so it is skipped when m_cSkill is
            // null.
            m_cSkill.CAttack.m_fStuntPer += model.Param_1 * model.Level / 10000.0f;
            model.BeginTime = Client.GetServerTimeMills();
            PushBuffer(model);
        }
    }
    //技能伤害加深
    void Processing1090(ModelBuffer model)
    {
        if (model != null && (Client.GetServerTimeMills() - model.BeginTime > model.TotalTime() * 1000))
        {
            if (null != m_cSkill)
            {
                m_cSkill.CAttack.m_fStuntPer -= model.Param_1 * model.Level / 10000.0f;
            }
            RemoveBuffer(model);
        }
    }

    //技能免伤
    void Process1100(ModelBuffer model)
    {
        if (model != null && null != m_cUnderAttack && model.Param_1 != 0)
        {
            if (model.Param_2 >= 0)
                model.Level = model.Param_2;
            // Param_2 replaces Level here too, so the Processing1100 subtraction uses the
            // overridden Level.
            m_cUnderAttack.m_fStuntPer += model.Param_1 * model.Level / 10000.0f;
            model.BeginTime = Client.GetServerTimeMills();
            PushBuffer(model);
        }
    }

    void Processing1100(ModelBuffer model)
    {
        if (model != null && (Client.GetServerTimeMills() - model.BeginTime > model.TotalTime() * 1000))
        {
            if (null != m_cUnderAttack)
            {
                m_cUnderAttack.m_fStuntPer -= model.Param_1 * model.Level / 10000.0f;
            }
            RemoveBuffer(model);
        }
    }

    //闪避率增加万分比
    void Process1200(ModelBuffer model)
    {
        if (null != m_cUnderAttack)
        {
            // Uses type 0, so Param_1 is in ten-thousandths: Param_1 1000 with Param_2 1 adds 0.1
            // to m_fDuckPer.
            m_cUnderAttack.m_fDuckPer = AddBufferHelper(m_cUnderAttack.m_fDuckPer, model, 0);
        }
    }

    void Processing1200(ModelBuffer model)
    {
        if (null != m_cUnderAttack && null != model && model.IsBufferEnd)
        {
            m_cUnderAttack.m_fDuckPer = SubBufferHelper(m_cUnderAttack.m_fDuckPer, model, 0);
        }
    }

    //暴击率增加万分比
    void Process1300(ModelBuffer model)
    {
        if (null != m_cComAttack)
        {
            // Also type 0. For example, Param_1 250 with Param_2 4 adds 0.1 to m_fCrtPer, and
            // Processing1300 takes it back off once IsBufferEnd is set.
            m_cComAttack.CAttack.m_fCrtPer = AddBufferHelper(m_cComAttack.CAttack.m_fCrtPer, model, 0);
        }
    }

    void Processing1300(ModelBuffer model)
    {
        if (null != m_cComAttack && null != model && model.IsBufferEnd)
        {
            m_cComAttack.CAttack.m_fCrtPer = SubBufferHelper(m_cComAttack.CAttack.m_fCrtPer,model,0);
        }
    }

    //技能CD修改
    void Process2030(ModelBuffer model)
    {
        // Applies only to the skill currently selected (m_iCurrId above 0), and only once per
        // skill: bUsed marks the skill, so a later cooldown buff skips it while the flag stays
        // set.
        if (model != null && null != m_cSkill && model.Param_1 != 0 && m_cSkill.m_iCurrId > 0)
        {
            ModelSkill mSkill = m_cSkill.GetMSkill(m_cSkill.m_iCurrId);
            if (null != mSkill && !mSkill.bUsed)
            {
                mSkill.bUsed = true;
                mSkill.ReduceCd += model.Param_1 * model.Level;
                model.BeginTime = Client.GetServerTimeMills();
                PushBuffer(model);
            }
        }
    }

    void Processing2030(ModelBuffer model)
    {
        // Expiry only removes the entry; ReduceCd and bUsed on the skill are left as they are.
        if (model != null && Client.GetServerTimeMills() - model.BeginTime > model.TotalTime() * 1000)
        {
            RemoveBuffer(model);
        }
    }

    //技能冷却时间重置
    void Process2040(ModelBuffer model)
    {
        // Resets every cooldown at once on the skill controller and, when present, on the player
        // control. Nothing is stored, so no expiry follows.
        if (null != model)
        {
            if (null != m_cSkill)
            {
                m_cSkill.BrushAllCd();
            }
            PlayerControl cPlayerControl = GetComponent<PlayerControl>();
            if (null != cPlayerControl)
            {
                cPlayerControl.BrushAllCdStick();
            }
        }
    }

    //增加BUFF持续时间
    void Process2050(ModelBuffer model)
    {
        // Param_2 names the Id of a stored buffer to extend, and Param_1 × Level is added to its
        // AddTime: Param_1 2 at Level 3 adds 6. Only the first stored match is extended; if none
        // has that Id, nothing happens.
        if (model != null && model.Param_1 != 0)
        {
            ModelBuffer mBuffer = GetMBuffering(model.Param_2);
            if (null != mBuffer)
            {
                mBuffer.AddTime += model.Param_1 * model.Level;
            }
        }
    }

    //速度改变
    void Process11000(ModelBuffer model)
    {
        if (model != null && null != m_cMove && model.Param_1 != 0)
        {
            // Param_1 is in ten-thousandths of speed (2000 passes 0.2), with Param_2 as the second
            // argument. A running speed change with the same PubEffect_Id is dropped without its
            // expiry step, so speed is restored only when the new entry ends.
            m_cMove.AddSpeedPercent(model.Param_1 / 10000.0f, model.Param_2);
            model.BeginTime = Client.GetServerTimeMills();
            ModelBuffer mBuffer = GetMBufferingByPubEffectId(model.PubEffect_Id);
            if (null != mBuffer)
            {
                RemoveBuffer(mBuffer);
            }
            PushBuffer(model);
        }
    }

    void Processing11000(ModelBuffer model)
    {
        if (null != model)
        {
            // On expiry, the speed effect is stopped and speed is resumed as a whole, rather than
            // this entry's percent being subtracted.
            if (Client.GetServerTimeMills() - model.BeginTime > model.TotalTime() * 1000)
            {
                if (null != m_cMove)
                {
                    m_cMove.StopEffect();
                    m_cMove.ResumeSpeed();
                }
                RemoveBuffer(model);
            }
        }
    }

    //复活
    void Process15000(ModelBuffer model)
    {
        // Acts once and stores nothing. It needs positive Param_1 and Param_2, a Param_3 of 0 or
        // more, and both scene and action controllers. The three params go to AddMPlayer together
        // with this object's position and facing.
        if (model != null && model.Param_1 > 0 && model.Param_2 > 0 && model.Param_3 >= 0
            && null != m_sSceneControl && null != m_aActionControl)
        {
            

            m_sSceneControl.AddMPlayer(this.Target,model.Param_1,model.Param_2,model.Param_3,this.transform.position,
                (Vector3)(m_aActionControl.CurrDir()));

        }
    }

    //免伤罩子
    void Process16000(ModelBuffer model)
    {
        if (model != null && null != m_cUnderAttack)
        {
            ModelBuffer mBuffer = GetMBufferingByPubEffectId(model.PubEffect_Id);
            if (null != mBuffer)
            {
                RemoveBuffer(mBuffer);
            }
            // The shield is a single flag, so when one shield replaces another it stays true, and
            // the new entry's expiry is what clears it.
            m_cUnderAttack.m_bUnderAttackNoEffect = true;
            model.BeginTime = Client.GetServerTimeMills();
            PushBuffer(model);
        }
    }
    void Processing16000(ModelBuffer model)
    {
        if (model != null && (Client.GetServerTimeMills() - model.BeginTime > model.TotalTime() * 1000))
        {
            if (null != m_cUnderAttack)
            {
                m_cUnderAttack.m_bUnderAttackNoEffect = false;
            }
            RemoveBuffer(model);
        }
    }

    //移形幻影
    void Process18000(ModelBuffer model)
    {
        if (model != null)
        {
            // The scene controller is refreshed from SceneControl.mSelf before use, and nothing
            // happens if it is null.
            m_sSceneControl = SceneControl.mSelf;
            if (null != m_sSceneControl)
            {
                ModelGameObject mgo = m_sSceneControl.GetGameObject(this.SessionId);
                if (null != mgo && null != m_aActionControl)
                {
                    // i is the sign of the scene object's facing: an x direction of 0 or more
                    // gives 1, a negative one gives -1. The position is clamped by SetStopRange,
                    // shifted by i × Param_1, then clamped again by the scene object's own action
                    // control. Facing left with Param_1 3 moves x by -3 before the second clamp.
                    int i = 1; 
                    if (mgo.CAction.CurrDir().x < 0)
                        i = -1;

                    // Disappear and Protecting stay set until Processing18000 clears them on
                    // expiry.
                    mgo.Disappear = true;
                    mgo.CUnderAttack.Protecting = true;

                    Vector3 pos = this.transform.position;
                    pos = m_aActionControl.SetStopRange(pos);
                    pos.x += i * model.Param_1;
                    pos = mgo.CMove.ActionControl.SetStopRange(pos);
                    this.transform.position = pos;

                    model.BeginTime = Client.GetServerTimeMills();
                    ModelBuffer mBuffer = GetMBufferingByPubEffectId(model.PubEffect_Id);
                    if (null != mBuffer)
                    {
                        RemoveBuffer(mBuffer);
                    }
                    PushBuffer(model);
                }
            }
        }
    }
    void Processing18000(ModelBuffer model)
    {
        if (model != null && (Client.GetServerTimeMills() - model.BeginTime > model.TotalTime() * 1000))
        {
            // The scene object is looked up again at expiry, so its flags are cleared only if it
            // still exists.
            m_sSceneControl = SceneControl.mSelf;
            if (null != m_sSceneControl)
            {
                ModelGameObject mgo = m_sSceneControl.GetGameObject(this.SessionId);
                if (null != mgo)
                {
                    mgo.Disappear = false;
                    mgo.CUnderAttack.Protecting = false;
                }
            }
            RemoveBuffer(model);
        }
    }

    void Process19000(ModelBuffer model)
    {
        if (model != null && null != m_cMove)
        {
            // YinShen here is paired with Display in Processing19000, which runs when the entry
            // expires.
            m_cMove.YinShen();
            m_sSceneControl = SceneControl.mSelf;
            if (null != m_sSceneControl)
            {
                ModelGameObject mgo = m_sSceneControl.GetGameObject(this.SessionId);
                if (null != mgo)
                {
                    // CanAttack is set to false here; Processing19000 gives it back when the buff
                    // ends.
                    mgo.CanAttack = false;
                }
            }
            model.BeginTime = Client.GetServerTimeMills();
            ModelBuffer mBuffer = GetMBufferingByPubEffectId(model.PubEffect_Id);
            if (null != mBuffer)
            {
                RemoveBuffer(mBuffer);
            }
            PushBuffer(model);
        }
    }
    void Processing19000(ModelBuffer model)
    {
        if (model != null && (Client.GetServerTimeMills() - model.BeginTime > model.TotalTime() * 1000))
        {
            if (null != m_cMove)
            {
                m_cMove.Display();
            }
            // Uses the m_sSceneControl already held rather than re-reading SceneControl.mSelf, so
            // CanAttack is restored only if that field is still set.
            ModelGameObject mgo = null != m_sSceneControl ? m_sSceneControl.GetGameObject(this.SessionId) : null;
            if (null != mgo)
            {
                mgo.CanAttack = true;
            }
            RemoveBuffer(model);
        }
    }
    #region private

    //ModelBuffer VO 重新赋值函数
    private ModelBuffer GetMBuffer(ModelBufferParams bufferParam)
    {
        // Gets the scene's buffer model for the effect id and overlays the params on it. A -1 in
        // Param1–3 or Level keeps the model's value, Time is copied only when above 0, and IsCheck
        // is always copied. For example, Param1 -1, Param2 5, Level 2 and Time 0 keep the model's
        // Param_1 and Time and set Param_2 5 and Level 2. SceneControl.mSelf must be set, since it
        // is used without a check.
        if (bufferParam != null && bufferParam.EffectId > 0)
        {
            m_sSceneControl = SceneControl.mSelf;
            ModelBuffer mBuffer = m_sSceneControl.GetMBuffer(bufferParam.EffectId);
            if (null != mBuffer)
            {
                if (bufferParam.Param1 != -1)
                {
                    mBuffer.Param_1 = bufferParam.Param1;
                }
                if (bufferParam.Param2 != -1)
                {
                    mBuffer.Param_2 = bufferParam.Param2;
                }
                if (bufferParam.Param3 != -1)
                {
                    mBuffer.Param_3 = bufferParam.Param3;
                }
                if (bufferParam.Level != -1)
                {
                    mBuffer.Level = bufferParam.Level;
                }
                if (bufferParam.Time > 0)
                {
                    mBuffer.Time = bufferParam.Time;
                }

                mBuffer.IsCheck = bufferParam.IsCheck;
                return mBuffer;
            }
        }
        return null;
    }

    private void RemoveBuffer(ModelBuffer model)
    {
        // Removes the first entry equal to model; a model that is not in the list is ignored.
        m_mBuffers.Remove(model);
        model = null;
    }

    //取得当前buff类
    public ModelBuffer GetMBuffering(int id)
    {
        // Linear search that returns the first stored entry with this Id, or null.
        foreach (ModelBuffer mBuffer in m_mBuffers)
        {
            if (null != mBuffer && mBuffer.Id == id)
            {
                return mBuffer;
            }
        }
        return null;
    }

    //根据ID在buff类里面查找buff表现IDid
    private ModelBuffer GetMBufferingByPubEffectId(string id)
    {
        // Matches on PubEffect_Id, the key the replacing handlers (stun, speed, shield, shadow
        // move, stealth) use to keep one entry per PubEffect_Id.
        foreach (ModelBuffer mBuffer in m_mBuffers)
        {
            if (null != mBuffer && mBuffer.PubEffect_Id.Equals(id))
            {
                return mBuffer;
            }
        }
        return null;
    }
    #endregion

    public void DestoryAll()
    {
        // Drops the controller references and every entry without running any expiry step, so no
        // stat change is undone, then destroys the whole GameObject.
        m_cMove = null;
        m_cComAttack = null;
        m_cSkill = null;
        m_cUnderAttack = null;
        m_cAIControl = null;
        //buffer
        for (int i = 0; i < m_mBuffers.Count;++i )
        {
            m_mBuffers[i] = null;
        }

        m_mBuffers.Clear();
        
        m_cSwoonEffect = null;
        m_SwoonRoot = null;

        GameObject.Destroy(this.gameObject);
    }
}
