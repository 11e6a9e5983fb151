/*
 * Drives the battle map against the test server. The constructor logs in through a quick login
 * whose role opens battles 1 to 3, marks battle 2 as last played and carries the award string
 * ",1,3". Each test then builds the map as a scene would and checks its pages, turns, award boxes
 * and scene UI. Map builds the object inactive, wires the page controller, clipping panel, prefab
 * and arrow buttons, then activates it. Page reads the BattleUI on a page by index, where index 0
 * holds battle 1.
 */
using System.Collections.Generic;
using net_protocol;
using UnityEngine;
using Xunit;

public class BattleMapTests
{
    GameServer m_Server;

    public BattleMapTests()
    {
        EngineHost.Reset();
        m_Server = Helpers.Server;
        Screen.width = 960;
        Screen.height = 640;
        // This is -1 here, against 3001 in the guide test, so the map turns to the role's last
        // battle.
        Client.BattleMgr.GuideScene = -1;
        // The server's role for this player; the quick login brings it to the client.
        m_Server.Login.opened_battles = new List<int> { 1, 2, 3 };
        m_Server.Login.last_battle = 2;
        m_Server.Login.role.battle_award = ",1,3";
        // The login answer replaces the role object, so waiting for a new reference waits for the
        // server's reply.
        PBRole before = Client.ClientRole;
        CClientSendMessage.SendQuickLogin();
        Assert.True(Helpers.Pump(() => Client.ClientRole != before));
    }

    /// <summary>
    /// The map as the scene has it: a clipping panel, the page controller in it telling the map
    /// where a turn stops, and the two arrow buttons.
    /// </summary>
    static GameBattleMap Map()
    {
        GameObject panel = new GameObject("BattlePagePanel");
        UIPanel clip = panel.AddComponent<UIPanel>();
        clip.clipRange = new Vector4(0, 0, 960, 640);
        GameObject pages = new GameObject("Pages");
        pages.transform.parent = panel.transform;
        UIPageController controller = pages.AddComponent<UIPageController>();
        GameObject go = new GameObject("GameBattleMap");
        // The object stays inactive until every field below is set, so the map starts with all of
        // them in place when it is activated at the end.
        go.active = false;
        GameBattleMap map = go.AddComponent<GameBattleMap>();
        map.m_UIPageController = controller;
        map.m_BattleUIPrefab = (GameObject)Resources.Load("Prefab/UI/BattleUI");
        map.m_BattlePagePanel = clip;
        map.m_PreButton = new GameObject("PreButton");
        map.m_NextButton = new GameObject("NextButton");
        // Turn events from the page controller go to the map's object.
        controller.eventReceiver = go;
        go.active = true;
        return map;
    }

    static BattleUI Page(GameBattleMap map, int index)
    {
        return map.m_UIPageController.pages[index].GetComponent<BattleUI>();
    }

    [Fact]
    public void AfterLoginTheMapMakesAPageForEachOpenedBattleAndTurnsToTheLastOne()
    {
        GameBattleMap map = Map();
        UIPageController controller = map.m_UIPageController;

        // The asserts expect each page to sit two wider than the 960 screen from the last: pages
        // at 0, 962 and 1924, and turning to page 1 slides the controller to -962.
        Assert.Equal(3, controller.pages.Length);
        Assert.Equal(962f, controller.pages[1].transform.localPosition.x);
        Assert.Equal(1924f, controller.pages[2].transform.localPosition.x);
        Assert.Equal(2, Page(map, 1).m_BattleID);
        Assert.Same(map, Page(map, 1).m_GameBattleMap);
        // Only the page turned to is bound to the map; page 0 keeps a null map.
        Assert.Null(Page(map, 0).m_GameBattleMap);
        Assert.Equal(1, controller.GetLastPage());
        Assert.Equal(-962f, controller.transform.localPosition.x);
        Assert.True(map.m_PreButton.active && map.m_NextButton.active);
        // With ",1,3", battle 1 reads as claimed and battle 2 does not.
        Assert.True(map.ReadClientRoleBattleAwardInfo(1) && !map.ReadClientRoleBattleAwardInfo(2));
    }

    [Fact]
    public void NextMapTurnsToBattle3BindingItsPageAndLeavesOnlyThePreviousButton()
    {
        GameBattleMap map = Map();
        UIPageController controller = map.m_UIPageController;

        map.NextMap();
        // The turn settles over frames, so the test pumps until the next button hides at the last
        // page.
        Assert.True(Helpers.Pump(() => !map.m_NextButton.active));
        Assert.True(map.m_PreButton.active);
        Assert.Equal(3, map.currentbattle);
        Assert.Equal(2, controller.GetLastPage());
        Assert.Equal(-1924f, controller.transform.localPosition.x);
        Assert.Equal(3, Page(map, 2).m_BattleID);
        Assert.True(controller.pages[2].active);
        // Turning away leaves the old page inactive.
        Assert.False(controller.pages[1].active);

        // At the last battle, a further NextMap keeps battle 3.
        map.NextMap();
        Assert.Equal(3, map.currentbattle);
    }

    [Fact]
    public void AwardStringWithALeadingCommaReadsItsBattlesClaimedAndTheBoxShowsIt()
    {
        Client.BattleMgr.LastBattle = 3;
        GameBattleMap map = Map();
        // One frame runs so the pages read the award string before the boxes are checked.
        EngineHost.RunFrame(0.02f);

        Assert.True(map.ReadClientRoleBattleAwardInfo(1));
        Assert.False(map.ReadClientRoleBattleAwardInfo(2));
        Assert.True(map.ReadClientRoleBattleAwardInfo(3));
        // Page 2 holds battle 3, which is claimed, so its box shows the claimed sprite.
        Assert.Equal("goodbox_no", Page(map, 2).StarAwardBox.spriteName);

        // The scene's own UI hides while the map is shown, and comes back when it goes.
        List<bool> sceneShown = new List<bool>();
        // Hiding the map raises true and showing it raises false, which gives the two-item list
        // checked below.
        map.ShowSceneUI += sceneShown.Add;
        map.gameObject.active = false;
        // Without the leading comma, the test expects neither battle 1 nor battle 3 to read as
        // claimed once the map is shown again.
        Client.ClientRole.battle_award = "1,3";
        map.gameObject.active = true;
        Assert.Equal(new List<bool> { true, false }, sceneShown);
        Assert.False(map.ReadClientRoleBattleAwardInfo(1));
        Assert.False(map.ReadClientRoleBattleAwardInfo(3));
    }

    [Fact]
    public void StarBoxClaimGoesToTheServerAndItsAnswerMarksTheBattleClaimed()
    {
        GameBattleMap map = Map();
        BattleUI page = Page(map, 1);
        Assert.Equal("goodbox", page.StarAwardBox.spriteName);

        page.SendMessage("OnStarAwardBox");
        // The request carries the page's battle, 2.
        Assert.Equal(2, Helpers.Request<C2SSceneBattleAward>(NetOpcodes_C2SEnum.C2S_SCENE_BATTLE_AWARD).battle_id);
        Assert.True(Helpers.Pump(() => page.StarAwardBox.spriteName == "goodbox_no"));
        Assert.True(map.ReadClientRoleBattleAwardInfo(2));

        // The role keeps the claim: shown again the map still reads it, and the box asks no more.
        map.gameObject.active = false;
        map.gameObject.active = true;
        Assert.True(map.ReadClientRoleBattleAwardInfo(2));
        page.SendMessage("OnStarAwardBox");
        // Once the battle reads as claimed, no claim request reaches the server within the 200
        // wait.
        Assert.Null(m_Server.WaitRequest(NetOpcodes_C2SEnum.C2S_SCENE_BATTLE_AWARD, 200));
    }

    [Fact]
    public void OnA2To1ScreenTheClipIs1282WideAndAGuideOpensOnItsScenesBattle()
    {
        Screen.width = 1280;
        Client.BattleMgr.GuideScene = 3001;
        GameBattleMap map = Map();
        // The width is restored right after the build, so the 1282 below shows it is read when the
        // map is made: 1280 plus 2.
        Screen.width = 960;

        Assert.Equal(1282f, map.m_BattlePagePanel.clipRange.z);
        Assert.Equal(1282f, map.m_UIPageController.pages[1].transform.localPosition.x);
        // Guide scene 3001 overrides the last battle 2 and turns to page 2, which holds battle 3.
        Assert.Equal(2, map.m_UIPageController.GetLastPage());
        Assert.Equal(3, Page(map, 2).m_BattleID);
    }
}
