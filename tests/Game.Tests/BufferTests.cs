/*
 * Exercises the buffer control of one fighter added to a fresh scene. Add creates a buffer from an
 * effect id with an optional first parameter and level. Expire moves every buffer's BeginTime
 * 100000 back and runs a frame so the control's update ends them, which lets each test check both
 * the applied change and its undoing. Working gathers six run flags in a fixed order: the move,
 * attack, skill, player, AI and auto-AI controls, so one assert covers them all.
 */
using UnityEngine;
using Xunit;

public class BufferTests
{
    ModelGameObject m_Fighter;
    BufferControl m_Buffer;

    public BufferTests()
    {
        EngineHost.Reset();
        new GameObject("Scene").AddComponent<SceneControl>();
        m_Fighter = SceneControl.mSelf.AddMPlayer(0, 1, 1000, 1, Vector3.zero, new Vector3(1, 0));
        m_Buffer = m_Fighter.CMove.GetComponent<BufferControl>();
        // One frame lets the fighter's components start before any buffer is added.
        EngineHost.RunFrame(0.02f);
    }

    /// <summary>
    /// A value of -1 leaves the parameter and level unset, so the effect's own values apply.
    /// </summary>
    ModelBuffer Add(int id, int param1 = -1, int level = -1)
    {
        return m_Buffer.CreateBuffer(new ModelBufferParams { EffectId = id, Param1 = param1, Level = level });
    }

    // Moves every buffer's start 100 s back, then runs frames: Update ends them.
    void Expire()
    {
        foreach (ModelBuffer b in m_Buffer.m_mBuffers)
        {
            b.BeginTime -= 100000;
        }
        EngineHost.RunFrame(0.02f);
    }

    [Fact]
    public void StatBuffsRaiseTheirStatsUntilTheirTimeHasPassedAndAllEndInThatFrame()
    {
        Add(50);
        Assert.Equal(40, m_Fighter.AddedPhysics_Attack);
        // Param1 30 at level 3 adds 90 on top of the first 40, giving 130.
        Add(50, 30, 3);
        Assert.Equal(130, m_Fighter.AddedPhysics_Attack);
        // Effect 60 raises defence by 30 and leaves attack at 130.
        Add(60);
        EngineHost.RunFrame(0.02f);
        Assert.Equal(130, m_Fighter.AddedPhysics_Attack);
        Assert.Equal(30, m_Fighter.AddedPhysics_Defence);

        Expire();
        Assert.Equal(0, m_Fighter.AddedPhysics_Attack);
        Assert.Equal(0, m_Fighter.AddedPhysics_Defence);
        Assert.Empty(m_Buffer.m_mBuffers);

        // A push past the twenty kept ends the oldest one, undoing its change.
        for (int i = 0; i < 21; ++i)
        {
            Add(50);
        }
        // Twenty-one pushes keep twenty buffers because the first is ended, so attack is 20 × 40 =
        // 800, not 840.
        Assert.Equal(20 * 40, m_Fighter.AddedPhysics_Attack);
        Assert.Equal(20, m_Buffer.m_mBuffers.Count);
        Expire();
        Assert.Equal(0, m_Fighter.AddedPhysics_Attack);
    }

    [Fact]
    public void ABufferOfTwoEffectsAppliesAndEndsBoth()
    {
        // Effect 20001 makes two buffers, one for each stat.
        Add(20001);
        Assert.Equal(40, m_Fighter.AddedPhysics_Attack);
        Assert.Equal(30, m_Fighter.AddedPhysics_Defence);
        Assert.Equal(2, m_Buffer.m_mBuffers.Count);

        Expire();
        Assert.Equal(0, m_Fighter.AddedPhysics_Attack);
        Assert.Equal(0, m_Fighter.AddedPhysics_Defence);
    }

    bool[] Working()
    {
        return new bool[]
        {
            m_Fighter.CMove.Working, m_Buffer.m_cComAttack.Working, m_Buffer.m_cSkill.Working,
            m_Buffer.GetComponent<PlayerControl>().Working, m_Buffer.GetComponent<PlayerAIControl>().Working,
            m_Buffer.GetComponent<PlayerAutoAIControl>().Working,
        };
    }

    [Fact]
    public void StunStopsEveryControlWithItsEffectAndItsEndStartsThemUnlessTheFighterIsOver()
    {
        m_Fighter.CMove.m_vMoveDir = new Vector3(1, 0);
        Add(10000);
        Assert.All(Working(), w => Assert.False(w));
        // The stun also clears the move direction set just above.
        Assert.Equal(Vector3.zero, m_Fighter.CMove.m_vMoveDir);
        Assert.True(m_Buffer.m_cSwoonEffect.Working);
        Assert.Equal("swoon", m_Buffer.m_cSwoonEffect.m_sEffectName);
        EngineHost.RunFrame(0.02f);
        // After a frame, the swoon effect sits 60 above the fighter at the origin.
        Assert.Equal(new Vector3(0, 60), m_Buffer.m_cSwoonEffect.transform.position);
        Assert.All(Working(), w => Assert.False(w));

        // A second stun 1.5 s into the first replaces it: 0.6 s on, the first one's end starts nothing.
        m_Buffer.m_mBuffers[0].BeginTime -= 1500;
        Add(10000);
        // After this step the first stun is 2.1 s old and the second 0.6 s old. Every control
        // stays stopped because the newer stun still holds.
        foreach (ModelBuffer b in m_Buffer.m_mBuffers)
        {
            b.BeginTime -= 600;
        }
        EngineHost.RunFrame(0.02f);
        Assert.All(Working(), w => Assert.False(w));

        Expire();
        Assert.All(Working(), w => Assert.True(w));
        Assert.Empty(m_Buffer.m_mBuffers);

        Add(10000);
        // With the fighter at GameOver, the stun's end leaves every control stopped.
        m_Fighter.CAction.CurrStatus = GameingData.PlayerState.GameOver;
        Expire();
        Assert.All(Working(), w => Assert.False(w));
    }

    [Fact]
    public void ShieldProtectsUntilItEndsAndANewOneReplacesIt()
    {
        Add(16000);
        // A second shield replaces the first, leaving one buffer.
        Add(16000);
        Assert.True(m_Fighter.CUnderAttack.m_bUnderAttackNoEffect);
        Assert.Single(m_Buffer.m_mBuffers);
        EngineHost.RunFrame(0.02f);
        Assert.True(m_Fighter.CUnderAttack.m_bUnderAttackNoEffect);

        Expire();
        Assert.False(m_Fighter.CUnderAttack.m_bUnderAttackNoEffect);
    }

    [Fact]
    public void HealAddsItsShareOfLifeAndADrainLeavesOne()
    {
        m_Fighter.CUnderAttack.Life = 50;
        Add(1010);
        // Effect 1010 heals the fighter from 50 to 100.
        Assert.Equal(100, m_Fighter.CUnderAttack.Life);
        // A first parameter of -20000 drains life, but it stops at 1 and the fighter is not put at
        // GameOver.
        Add(1010, -20000);
        Assert.Equal(1, m_Fighter.CUnderAttack.Life);
        Assert.NotEqual(GameingData.PlayerState.GameOver, m_Fighter.CAction.CurrStatus);
    }

    [Fact]
    public void SpeedChangesAndIsRestored()
    {
        Add(11000);
        // From the base of 100, effect 11000 sets the speed to 150. Adding it again with -5000
        // replaces it and sets 50, and its end restores 100.
        Assert.Equal(150, m_Fighter.CMove.m_fSpeed);
        Add(11000, -5000);
        Assert.Equal(50, m_Fighter.CMove.m_fSpeed);
        Assert.Single(m_Buffer.m_mBuffers);

        Expire();
        Assert.Equal(100, m_Fighter.CMove.m_fSpeed);
    }

    [Fact]
    public void InvisibilityHidesAndEndsWithTheFighterShownAndAbleToAttack()
    {
        EasyMotion2D.SpriteRenderer render = m_Buffer.GetComponent<EasyMotion2D.SpriteRenderer>();
        Add(19000);
        Assert.False(render.enabled);
        // Until it ends, invisibility turns off both the sprite renderer and the ability to
        // attack.
        Assert.False(m_Fighter.CanAttack);

        Expire();
        Assert.True(render.enabled);
        Assert.True(m_Fighter.CanAttack);
    }

    [Fact]
    public void NoEffectIdOrAnUnknownOneGivesNull()
    {
        // Effect id 0, null params and the unknown id 99999 each return null and add nothing.
        Assert.Null(Add(0));
        Assert.Null(m_Buffer.CreateBuffer(null));
        Assert.Null(Add(99999));
        Assert.Empty(m_Buffer.m_mBuffers);
    }

    [Fact]
    public void DestoryAllDestroysTheFighter()
    {
        GameObject go = m_Buffer.gameObject;
        Add(50);
        m_Buffer.DestoryAll();
        Assert.Empty(m_Buffer.m_mBuffers);
        EngineHost.RunFrame(0.02f);
        // Destroy happens at the end of the frame, so one frame runs before the Unity null check.
        Assert.True(go == null);
    }
}
