/*
 * Feeds god weapon lists and updates from the test server into the client's managers and checks
 * what they derive. That covers weapon attributes from socketed souls, slots by weapon id, hole
 * positions, set-bonus text and stage states. Push waits until the battle manager holds a new list
 * reference, which marks the push as handled, then returns the weapon manager. Attr selects a
 * weapon before reading its attribute, since the read uses the current weapon.
 */
using System.Collections;
using net_protocol;
using UnityEngine;
using Xunit;

public class GodWeaponTests
{
    GameServer m_Server;

    public GodWeaponTests()
    {
        EngineHost.Reset();
        m_Server = Helpers.Server;
    }

    static S2CGodWeapon Weapon(int id, params int[] elementAndLevel)
    {
        S2CGodWeapon gw = new S2CGodWeapon();
        gw.weapon_id = id;
        // The arguments come in pairs: an element, then its soul value.
        for (int i = 0; i < elementAndLevel.Length; i += 2)
        {
            gw.god_soul.Add(new PBGodSoul { element = elementAndLevel[i], soul_value = elementAndLevel[i + 1] });
        }
        return gw;
    }

    /// <summary>
    /// The server pushes the list; Client.Update hands it to both managers.
    /// </summary>
    GodWeaponManager Push(S2CGodWeaponList list)
    {
        object before = Client.GWBattleMgr.GodWeaponList;
        m_Server.Push(NetOpcodes_S2CEnum.S2C_GODWEAPON_LIST, list);
        Assert.True(Helpers.Pump(() => Client.GWBattleMgr.GodWeaponList != before));
        return Client.GodWeaponMgr;
    }

    static WeaponAttr Attr(GodWeaponManager mgr, int weaponID)
    {
        mgr.CurWeaponID = weaponID;
        return mgr.GetCurWeaponAttribute();
    }

    [Fact]
    public void ThreeSoulsOfThreeElementsFillWeaponOneWithElementAndResonanceRates()
    {
        S2CGodWeaponList list = new S2CGodWeaponList();
        list.soul_weapon.Add(Weapon(1, 1, 5, 2, 3, 3, 7));
        list.soul_weapon.Add(Weapon(2, 1, 4));
        GodWeaponManager mgr = Push(list);

        WeaponAttr attr = Attr(mgr, 1);
        // Three souls of elements 1, 2 and 3 fill weapon 1, and the lowest soul value of 5, 3 and
        // 7 gives level 3.
        Assert.True(attr.isFull);
        Assert.False(attr.isSameSoul);
        Assert.Equal(0.15f, attr.elementRate);
        Assert.Equal(3, attr.soulLowLv);
        Assert.Equal(0.1f, attr.gongmingRate);

        // Partly socketed, and not owned.
        Assert.False(Attr(mgr, 2).isFull);
        // Weapon 2 has only one of its souls, and weapon 3 is absent from the list.
        Assert.False(Attr(mgr, 3).isFull);
    }

    [Fact]
    public void AFullWeaponOfOneElementIsSameSoul()
    {
        S2CGodWeaponList list = new S2CGodWeaponList();
        list.soul_weapon.Add(Weapon(2, 2, 4, 2, 6));
        WeaponAttr attr = Attr(Push(list), 2);

        Assert.True(attr.isFull);
        // Two souls of element 2 fill weapon 2, so there is no element rate and the resonance rate
        // is 0.08.
        Assert.True(attr.isSameSoul);
        Assert.Equal(2, attr.soulElement);
        Assert.Equal(0f, attr.elementRate);
        Assert.Equal(0.08f, attr.gongmingRate);
    }

    [Fact]
    public void AnIdOutOfRangeIsDropped()
    {
        S2CGodWeaponList list = new S2CGodWeaponList();
        list.soul_weapon.Add(Weapon(0, 1, 1));
        list.soul_weapon.Add(Weapon(4, 1, 1));
        list.soul_weapon.Add(Weapon(3, 3, 2));
        GodWeaponManager mgr = Push(list);

        // Ids 0 and 4 fall outside the three slots and are dropped; slot 0 belongs to weapon 1,
        // which is absent here.
        Assert.Equal(3, mgr.GWList.Length);
        Assert.Null(mgr.GWList[0]);
        Assert.Equal(3, mgr.GetGodSoulFromWeapon(3)[0].element);
    }

    [Fact]
    public void HolePositionsReadXAndY()
    {
        Assert.Equal(new Vector3[] { new Vector3(-120, 80, 0), new Vector3(0, 150, 0), new Vector3(120, 80, 0) },
            Client.GodWeaponMgr.GetPositionFromWeapon(1));
        // An empty position stays at zero.
        Assert.Equal(Vector3.zero, Client.GodWeaponMgr.GetPositionFromWeapon(3)[2]);
    }

    [Fact]
    public void SameElementAttrShowsTheValueAndTheRoundedUpBonus()
    {
        Client.GodWeaponMgr.CurWeaponID = 1;
        // The bonus is 25 × 0.3 = 7.5, rounded up to 8.
        Assert.Equal("Fire set bonus: Attack +25 (+8)", Client.GodWeaponMgr.GetSameElementAttr(1, 0.3f));
    }

    [Fact]
    public void APushedWeaponGainedFillsItsSlotAndOneLostEmptiesIt()
    {
        GodWeaponManager mgr = Push(new S2CGodWeaponList());

        m_Server.Push(NetOpcodes_S2CEnum.S2C_GODWEAPON_UPDATE, Weapon(2, 1, 5));
        // Weapon 2 lands in slot 1, which is its id less one.
        Assert.True(Helpers.Pump(() => mgr.GWList[1] != null));
        Assert.Equal(5, mgr.GetGodSoulFromWeapon(2)[0].soul_value);

        // The delete push carries only the weapon id.
        m_Server.Push(NetOpcodes_S2CEnum.S2C_GODWEAPON_DELETE, Weapon(2));
        Assert.True(Helpers.Pump(() => mgr.GWList[1] == null));
        Assert.Empty(mgr.GetGodSoulFromWeapon(2));
    }

    [Fact]
    public void StagesTakeTheirStateFromPassedScenesAndParentsAndArrowsLightBetweenOpenStages()
    {
        S2CGodWeaponList list = new S2CGodWeaponList();
        list.pass_scene.AddRange(new int[] { 1001, 1003 });
        Push(list);
        GWBattleManager mgr = Client.GWBattleMgr;

        // The passed scenes 1001 and 1003 read 1, and the unpassed 1002 reads 2.
        Assert.Equal(1, mgr.GetBarrier(1001).State);
        Assert.Equal(2, mgr.GetBarrier(1002).State);
        Assert.Equal(1, mgr.GetBarrier(1003).State);
        // Parents 1002 and 1003: 1002 is not passed.
        Assert.Equal(0, mgr.GetBarrier(2001).State);
        Assert.Equal(2, mgr.GetBarrier(1003).GateType);
        Assert.Equal(1, mgr.CurBattleType);
        // Key 1 of the stage table holds three entries.
        Assert.Equal(3, ((ArrayList)mgr.BarierDic[1]).Count);

        // The arrows from 1001 and 1002 read 1, and the one from 1003 reads 0.
        Assert.Equal(1, Arrow(mgr, 1001).State);
        Assert.Equal(1, Arrow(mgr, 1002).State);
        Assert.Equal(0, Arrow(mgr, 1003).State);
        Assert.Equal(new Vector2(-150, 25), Arrow(mgr, 1001).Arrow);
    }

    static BarrierArrow Arrow(GWBattleManager mgr, int sceneID1)
    {
        return (BarrierArrow)((ArrayList)mgr.BarierArr[sceneID1])[0];
    }
}
