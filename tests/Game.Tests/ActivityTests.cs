using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ActivityTests
{
    GameServer m_Server;
    UILabel m_Tip;
    List<ActivityItemCell> m_Cells = new List<ActivityItemCell>();

    public ActivityTests()
    {
        EngineHost.Reset();
        m_Server = Helpers.Server;
        m_Tip = Helpers.Tip();
    }

    /// <summary>
    /// The panel as the scene has it: the page controller under it, each page 960 further, four
    /// cells a page with a placeholder icon; then the first frame runs the pages' Start.
    /// </summary>
    ActivityUI Panel(int pageCount)
    {
        GameObject root = new GameObject("ActivityUI");
        root.active = false;
        ActivityUI ui = root.AddComponent<ActivityUI>();
        GameObject pager = new GameObject("Pages");
        pager.transform.parent = root.transform;
        ui.pageContoler = pager.AddComponent<UIPageController>();
        ui.pageContoler.pages = new GameObject[pageCount];
        for (int p = 0; p < pageCount; ++p)
        {
            GameObject page = new GameObject("Page" + p);
            page.transform.parent = pager.transform;
            page.transform.localPosition = new Vector3(960 * p, 0, 0);
            page.AddComponent<ActivityPageControl>().page = p;
            ui.pageContoler.pages[p] = page;
            for (int c = 0; c < 4; ++c)
            {
                GameObject go = new GameObject("Cell" + c);
                go.transform.parent = page.transform;
                ActivityItemCell cell = go.AddComponent<ActivityItemCell>();
                cell.m_Icon = go.AddComponent<UISprite>();
                cell.m_Icon.spriteName = "icon";
                cell.m_SelectMark = new GameObject("Mark");
                cell.m_SelectMark.transform.parent = go.transform;
                m_Cells.Add(cell);
            }
        }
        ui.itemCells = m_Cells.ToArray();
        ui.lbl_time = Helpers.Label("time", string.Empty, root);
        ui.lbl_desc = Helpers.Label("desc", string.Empty, root);
        ui.lbl_award = Helpers.Label("award", string.Empty, root);
        ui.EnterBtn = new GameObject("EnterBtn");
        ui.LeftBtn = new GameObject("LeftBtn");
        ui.RightBtn = new GameObject("RightBtn");
        root.active = true;
        EngineHost.RunFrame(0.02f);
        return ui;
    }

    [Fact]
    public void EachPageShowsItsFourActivitiesAndTheLastClearsItsOtherCells()
    {
        List<Activity> list = Client.ActivityMgr.ActivityList;
        Panel(2);

        Assert.Equal(6, list.Count);
        for (int i = 0; i < 6; ++i)
        {
            Assert.Same(list[i], m_Cells[i].AC);
            Assert.Equal("activity_" + (i + 1), m_Cells[i].m_Icon.spriteName);
        }
        Assert.Null(m_Cells[6].AC);
        Assert.Null(m_Cells[7].AC);
        Assert.Equal(string.Empty, m_Cells[7].m_Icon.spriteName);
    }

    [Fact]
    public void AtStartTheFirstCellIsSelectedAndTheLabelsShowItsActivity()
    {
        ActivityUI ui = Panel(2);
        Activity first = Client.ActivityMgr.ActivityList[0];

        Assert.Same(m_Cells[0], ui.GetSelectItemCell());
        Assert.True(m_Cells[0].m_SelectMark.active);
        Assert.False(m_Cells[1].m_SelectMark.active);
        Assert.Equal(first.time, ui.lbl_time.text);
        Assert.Equal(first.Desc, ui.lbl_desc.text);
        Assert.Equal(first.award, ui.lbl_award.text);
        Assert.True(ui.EnterBtn.active);
    }

    [Fact]
    public void EnterLoadsPvpSendsTheTerritoryRequestOrTellsTheLevelIsTooLow()
    {
        ActivityUI ui = Panel(2);
        Client.ClientRole.level = 30;

        ui.SendMessage("OnEnter");
        Assert.Equal("PVPUI", Application.loadedLevelName);
        Assert.Equal(EClientState.E_CS_PVPUI, Singleton<Client>.Instance.State);

        m_Cells[(int)ENUM_ACTIVITY.ENUM_ACTIVITY_JTZ - 1].SendMessage("OnClick");
        ui.SendMessage("OnEnter");
        Assert.NotNull(m_Server.WaitRequest(NetOpcodes_C2SEnum.C2S_GANG_BATTLE_TERRITORY_ENTER, 2000));

        Client.ClientRole.level = 24;
        ui.SendMessage("OnEnter");
        Assert.Equal(CDataMgr.GetText(EClientText.E_CT_1100), m_Tip.text);
        Assert.Null(m_Server.WaitRequest(NetOpcodes_C2SEnum.C2S_GANG_BATTLE_TERRITORY_ENTER, 200));
    }

    [Fact]
    public void Activity6HidesEnterAnotherShowsItAndAnEmptyCellSelectsNothing()
    {
        ActivityUI ui = Panel(2);

        m_Cells[5].SendMessage("OnClick");
        Assert.False(ui.EnterBtn.active);
        Assert.True(m_Cells[5].m_SelectMark.active);
        Assert.False(m_Cells[0].m_SelectMark.active);

        m_Cells[6].SendMessage("OnClick");
        Assert.Same(m_Cells[5], ui.GetSelectItemCell());

        m_Cells[1].SendMessage("OnClick");
        Assert.True(ui.EnterBtn.active);
        Assert.Equal(Client.ActivityMgr.ActivityList[1].Desc, ui.lbl_desc.text);
    }

    [Fact]
    public void ArrowsTurnThePagesAndAMiddlePageShowsBothArrows()
    {
        ActivityUI ui = Panel(3);
        UIPageController pages = ui.pageContoler;
        Assert.False(ui.LeftBtn.active);
        Assert.True(ui.RightBtn.active);

        ui.SendMessage("OnArrowRight");
        Assert.True(ui.LeftBtn.active && ui.RightBtn.active);

        ui.SendMessage("OnArrowRight");
        Assert.True(ui.LeftBtn.active);
        Assert.False(ui.RightBtn.active);
        ui.SendMessage("OnArrowRight");
        Assert.Equal(2, pages.GetLastPage());
        Assert.True(Helpers.Pump(() => pages.transform.localPosition.x == -1920f));

        ui.SendMessage("OnArrowLeft");
        ui.SendMessage("OnArrowLeft");
        Assert.False(ui.LeftBtn.active);
        Assert.True(ui.RightBtn.active);
    }
}
