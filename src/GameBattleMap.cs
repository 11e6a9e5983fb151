/*
 * Runs a horizontally paged battle-selection map, with one page per opened battle inside a clip
 * panel whose width follows the screen aspect. Each page's BattleUI is bound to its battle id
 * lazily, either when it is the current battle or when it scrolls near the view; MapIndex and
 * m_BattleUIs record the bound pages. Each frame, Update binds at most one more page and switches
 * pages on or off by whether they overlap the clip area. NextMap, PreMap and OnTurnStop keep
 * m_CurrentBattleId in step with the page shown. OnEnable and OnDisable also swap the scene UI and
 * reset the star-award cache.
 */
using net_protocol;
using System.Collections.Generic;
using UnityEngine;

public class GameBattleMap : MonoBehaviour
{
    public delegate void OnBattleMapActive();
    /// <summary>
    /// Invoked at the end of each OnEnable, after the current page has been turned to.
    /// </summary>
    public OnBattleMapActive BattleMapActive;

    public UIPageController m_UIPageController;
    public GameObject m_BattleUIPrefab;

    public GameObject m_SceneUI;
    public delegate void OnShowScene(bool bShow);
    /// <summary>
    /// Raised with false when the map is enabled and with true when it is disabled.
    /// </summary>
    public event OnShowScene ShowSceneUI;

    public GameObject m_PreButton;
    public GameObject m_NextButton;

    /// <summary>
    /// Battle id of the page shown. It is set from the guide scene or the last battle, then moved
    /// by page turns.
    /// </summary>
    private int m_CurrentBattleId = -1;
    private int mMaxMapSize = 9;
    public int currentbattle
    {
        get
        {
            return m_CurrentBattleId;
        }
    }
    public int MaxMapSize
    {
        get { return mMaxMapSize; }
        set { mMaxMapSize = value; }
    }
    private List<BattleUI> m_BattleUIs = new List<BattleUI>();
    public float CellHeight = 640f;  //一个格子的高度
    public float CellWidth = 960f;   //一个格子的宽度

    public GameObject        PlayerName = null;           //玩家名字
    /// <summary>
    /// A battle id is added here once its page's BattleUI has been bound, so later passes skip
    /// rebinding that page.
    /// </summary>
    private List<int>        MapIndex = new List<int>();  //保存列表中已经加载的剧情

    private GameObject m_Guide = null;

    private List<tmpMapObj> m_MapObj = new List<tmpMapObj>();    //保存列表中已经加载的完整地图

    /// <summary>
    /// Maps battle id to whether its star award was already taken. It is empty until
    /// InitClientRoleBattleAwardInfo fills it and is cleared again in OnDisable.
    /// </summary>
    public Dictionary<int, bool> BattleStarAwardDic = new Dictionary<int, bool>();

    public UIPanel  m_BattlePagePanel;
    /// <summary>
    /// Copy of the panel clip range. Its z is the view width, which is also passed to AddOnePage as
    /// the page width.
    /// </summary>
    private Vector4 range;

    private void Awake()
    {
        // Guide
        if (Client.BattleMgr.GuideScene != -1)
        {
            // When a guide scene is set, its BattleType from the GameScene table takes precedence
            // over the last battle played.
            m_CurrentBattleId = (int)CDataMgr.GameScene.GetData(Client.BattleMgr.GuideScene, WDB_GameSceneField.BattleType);
        }
        else
        {
            m_CurrentBattleId = Client.BattleMgr.LastBattle;
        }
        range = m_BattlePagePanel.clipRange;
        // 1.5 is the ratio of the 960 by 640 base layout. A 1136 by 640 screen has ratio 1.775, so
        // the width becomes 960 × 1.775 / 1.5 + 2 = 1138; a narrower screen keeps 962.
        float curWHprop = 1.5f;
        float maxWHprop = ((float)Screen.width) / ((float)Screen.height);
        if (maxWHprop >= curWHprop)
        {
            range.z = 960f * (maxWHprop / curWHprop) + 2.0f;
        }
        else
        {
            range.z = 960f + 2.0f;
        }
        m_BattlePagePanel.clipRange = range;
        mMaxMapSize = Client.BattleMgr.OpenedBattles.Count; 

        // Every opened battle gets a page, in list order, but only the current battle's page is
        // bound to its BattleUI here; the rest wait for LoadBattleMap.
        foreach (int idx in Client.BattleMgr.OpenedBattles)
        {
            tmpMapObj x = new tmpMapObj();
            x.m_GameMap = UIAddPage.AddOnePage(m_UIPageController, m_BattleUIPrefab, (int)range.z);
            x.MapIdx = idx;
            m_MapObj.Add(x);

            if (idx == m_CurrentBattleId)
            {
                BattleUI ui = x.m_GameMap.GetComponent<BattleUI>();
                ui.m_BattleID = x.MapIdx;
                ui.m_GameBattleMap = this;
                // The page is toggled off and then on after m_BattleID and the back-reference are
                // set, so its components are disabled and enabled again with the new id in place.
                x.m_GameMap.SetActiveRecursively(false);
                x.m_GameMap.SetActiveRecursively(true);

                m_BattleUIs.Add(ui);
                MapIndex.Add(m_CurrentBattleId);
            }
        }
    }

    private void OnEnable()
    {
        if (ShowSceneUI != null)
        {
            ShowSceneUI(false);
        }
        // Fills the award cache before any page reads it; the call returns at once if the cache is
        // still filled.
        InitClientRoleBattleAwardInfo();

        // Guide
        if (Client.BattleMgr.GuideScene != -1)
        {
            m_CurrentBattleId = (int)CDataMgr.GameScene.GetData(Client.BattleMgr.GuideScene, WDB_GameSceneField.BattleType);
        }
        else
        {
            m_CurrentBattleId = Client.BattleMgr.LastBattle;
        }
        int listIndex = 0;
        // listIndex counts pages up to the current battle's page. A page whose BattleUI already
        // holds this id is only turned to, not bound again.
        foreach (tmpMapObj idx in m_MapObj)
        {
            if (idx.MapIdx == m_CurrentBattleId)
            {
                BattleUI x = idx.m_GameMap.GetComponent<BattleUI>();
                if (x.m_BattleID != idx.MapIdx)
                {
                    x.m_BattleID = idx.MapIdx;
                    x.m_GameBattleMap = this;
                    m_BattleUIs.Add(x);
                    MapIndex.Add(x.m_BattleID);
                    x.gameObject.SetActiveRecursively(false);
                    x.gameObject.SetActiveRecursively(true);
                }
                m_UIPageController.SimulatorOnClickTurnPageImmediately(listIndex);
                break;
            }
            ++listIndex;
        }

        // No page exists for the current battle, so one is appended and bound; the view is not
        // turned to it here.
        if (listIndex == m_MapObj.Count)
        {
            tmpMapObj x = new tmpMapObj();
            x.m_GameMap = UIAddPage.AddOnePage(m_UIPageController, m_BattleUIPrefab, (int)range.z);
            x.MapIdx = m_CurrentBattleId;
            m_MapObj.Add(x);

            BattleUI ui = x.m_GameMap.GetComponent<BattleUI>();
            ui.m_BattleID = x.MapIdx;
            ui.m_GameBattleMap = this;
            x.m_GameMap.SetActiveRecursively(false);
            x.m_GameMap.SetActiveRecursively(true);

            m_BattleUIs.Add(ui);
            MapIndex.Add(m_CurrentBattleId);
        }
        if (PlayerName != null && PlayerName.active)
        {
            PlayerName.SetActiveRecursively(false);
        }

        if (BattleMapActive != null)
        {
            BattleMapActive();
        }
    }

    private void OnDisable()
    {
        Client.BattleMgr.RefreshStarScene = -1;

        // Clearing the cache makes the next OnEnable rebuild it from the role's award string.
        BattleStarAwardDic.Clear();

        if (m_Guide != null)
        {
            // The guide object from GetGuideOb is dropped here, so the next call creates a new
            // one.
            Object.Destroy(m_Guide);
            m_Guide = null;
        }
        if (ShowSceneUI != null)
        {
            ShowSceneUI(true);
        }
    }

    public void LoadBattleMap()
    {
        // Nothing to do once every opened battle's page is bound.
        if ((MapIndex.Count == Client.BattleMgr.OpenedBattles.Count))
        {
            return;
        }
        float xOffset2SeventCell;//会影响的格子的Panel的Image的Offset
      
        float offset2BigPanelCenter;//父级Panel的中心与本身父级Panle中心的偏移量
        foreach (tmpMapObj Map in m_MapObj)
        {
            // Distance between the page centre and the view centre. A page qualifies only between
            // a third of CellWidth (320 with the default 960) and the view width minus 2, that is,
            // a neighbour partly scrolled in rather than the centred page.
            offset2BigPanelCenter = Mathf.Abs(Map.m_GameMap.transform.localPosition.x + m_UIPageController.transform.localPosition.x);
            if (offset2BigPanelCenter < ((int)range.z - 2) && offset2BigPanelCenter > (CellWidth / 3.0f)) //换PIC在右 位置一定会超前减小
            {
                // How far the page's nearer edge lies beyond the clip edge, in panel space.
                // Example: with width 962 and CellWidth 960, a page centre at 900 gives 900 - 480
                // - 481 = -61, so the page overlaps the view.
                xOffset2SeventCell = Mathf.Abs(m_BattlePagePanel.transform.InverseTransformPoint(Map.m_GameMap.transform.position).x) - CellWidth / 2 - m_BattlePagePanel.clipRange.z / 2; //会影响格子的Panel的Image的Offset
                if ((xOffset2SeventCell <= 0.0f) ||
                    (Map.m_GameMap.transform.localPosition.x > Mathf.Abs(m_UIPageController.transform.localPosition.x)))
                {
                    // The first qualifying page ends the whole scan. If it is already bound the
                    // method returns without checking further pages; otherwise it binds that one
                    // page and returns, so each call binds at most one page.
                    foreach (int mapIdx in MapIndex)
                    { 
                        if (mapIdx == Map.MapIdx)
                        {return;}
                    }
                    BattleUI ui = Map.m_GameMap.GetComponent<BattleUI>();
                    ui.m_BattleID = Map.MapIdx;
                    ui.m_GameBattleMap = this;
                    Map.m_GameMap.SetActiveRecursively(false);
                    Map.m_GameMap.SetActiveRecursively(true);

                    m_BattleUIs.Add(ui);
                    if (!MapIndex.Contains(Map.MapIdx))
                    {
                        MapIndex.Add(Map.MapIdx);
                     }
                    return;
                }
            }
        }
    }


    private void Update()
    {
        // Called every frame, so pages that scroll into range are bound one per frame.
        LoadBattleMap();
        ShouldCellVisible();     
    }

    public void NextMap()
    {
        LoadBattleMap();

        // Battle ids step by one, so the next map is reachable only when id + 1 is opened; the
        // view then turns to the page with that MapIdx.
        if (Client.BattleMgr.BattleOpened(m_CurrentBattleId + 1))
        {
            ++m_CurrentBattleId;
            for (int i = 0; i < m_MapObj.Count; ++i)
            {
                if (m_MapObj[i].MapIdx == m_CurrentBattleId)
                {
                    m_UIPageController.SimulatorOnClickTurnPageWithoutButton(i);
                    break;
                }
            }
        }
    }
    public void PreMap()
    {
        LoadBattleMap();

        // Same as NextMap, stepping to id - 1.
        if (Client.BattleMgr.BattleOpened(m_CurrentBattleId - 1))
        {
            --m_CurrentBattleId;
            for (int i = 0; i < m_MapObj.Count; ++i)
            {
                if (m_MapObj[i].MapIdx == m_CurrentBattleId)
                {
                    m_UIPageController.SimulatorOnClickTurnPageWithoutButton(i);
                    break;
                }
            }
        }
    }
    /// <summary>
    /// page is an index into m_MapObj, which follows the order in which Awake and OnEnable created
    /// pages. Each button is shown only when the neighbouring id is opened.
    /// </summary>
    public void OnTurnStop(int page)
    {
        tmpMapObj tmp = m_MapObj[page];

        m_CurrentBattleId = tmp.MapIdx;
        m_PreButton.SetActiveRecursively(Client.BattleMgr.BattleOpened(m_CurrentBattleId - 1));
        m_NextButton.SetActiveRecursively(Client.BattleMgr.BattleOpened(m_CurrentBattleId + 1));
        Client.BattleMgr.RefreshStarScene = -1;
    }

    public void ShouldCellVisible()
    {
        foreach (tmpMapObj Map in m_MapObj)
        {
            float xOffset2SeventCell = Mathf.Abs(m_BattlePagePanel.transform.InverseTransformPoint(Map.m_GameMap.transform.position).x) -
                    CellWidth / 2 - m_BattlePagePanel.clipRange.z / 2;
            // A value of zero or less means the page overlaps the clip area (same arithmetic as in
            // LoadBattleMap), so the page is activated.
            if (xOffset2SeventCell <= 0.0f)
            {
                if (!Map.m_GameMap.active)
                {
                    Map.m_GameMap.SetActiveRecursively(true);
                }
            }
            else
            {
                // Pages outside the view are deactivated, with two exceptions: the page with
                // MapIdx 1 while the last page index is 0, and the page whose MapIdx equals the
                // page count while the last page index is the final one.
                if (m_UIPageController.GetLastPage() == 0 && Map.MapIdx == 1)
                    continue;
                if (m_UIPageController.GetLastPage() == m_MapObj.Count -1 && Map.MapIdx == m_MapObj.Count)
                    continue;
                if(Map.m_GameMap.active)
                {
                    Map.m_GameMap.SetActiveRecursively(false);
                }
            }
        }
    }

    void InitClientRoleBattleAwardInfo()
    {
        // The cache is built at most once per enable cycle; OnDisable empties it.
        if (BattleStarAwardDic.Keys.Count > 0)
        {
            return;
        }
        string strAwardInfo = Client.ClientRole.battle_award;
        char separator = ',';
        string[] mString = null;
        // Only a string that starts with a comma is read. For ",3,5" the split gives "", "3" and
        // "5"; with opened battles 1 to 5, battles 3 and 5 map to true and the rest to false. Any
        // other string leaves the cache empty, so every lookup answers false.
        if (strAwardInfo.StartsWith(","))
        {
            mString = strAwardInfo.Split(separator);
            if (mString != null)
            {
                Dictionary<string, int> tmpStrArray = new Dictionary<string, int>();
                // Keys are the opened ids as text so split parts match directly. Parts that name
                // no opened battle, including the empty first part, are ignored, and a repeated
                // opened id would make Add throw.
                foreach (int battleID in Client.BattleMgr.OpenedBattles)
                { 
                    tmpStrArray.Add(battleID.ToString(), battleID);
                }

                List<int> hadGetBattleID = new List<int>();
                foreach (string strBattleID in mString)
                {
                    if (strBattleID != null )
                    {
                        if (tmpStrArray.ContainsKey(strBattleID))
                        {
                            int battleID = 0;
                            tmpStrArray.TryGetValue(strBattleID, out battleID);
                            hadGetBattleID.Add(battleID);
                        }
                    }
                }
                foreach (int battleID in Client.BattleMgr.OpenedBattles)
                {
                    bool everGetAppoint = false;
                    foreach (int everGetedbattle in hadGetBattleID)
                    {
                        if (everGetedbattle == battleID)
                        {
                            everGetAppoint = true;
                        }
                    }
                    BattleStarAwardDic.Add(battleID, everGetAppoint);
                    everGetAppoint = false;
                }
            }
            else
            {
                foreach (int battleID in Client.BattleMgr.OpenedBattles)
                {
                    BattleStarAwardDic.Add(battleID, false);
                }
            }
        }
    }

    /// <summary>
    /// 读取客户端角色战役星级奖励历史
    /// </summary>
    public bool ReadClientRoleBattleAwardInfo(int battleID)
    {
        // An id missing from the cache yields false.
        bool result = false;
        BattleStarAwardDic.TryGetValue(battleID, out result);
        return result;
    }
    /// <summary>
    /// Marks the award as taken and switches the star box sprite on every page showing that battle.
    /// </summary>
    void GetedStarAward(int idx)
    {
        BattleStarAwardDic[idx] = true;
        foreach (tmpMapObj Map in m_MapObj)
        {
            if (Map.MapIdx == idx)
            {
                BattleUI battle = Map.m_GameMap.GetComponent<BattleUI>();
                battle.StarAwardBox.spriteName = "goodbox_no";
            }
        }
    }

    /// <summary>
    /// Creates the guide object on the first call only. Later calls return that same instance and
    /// ignore the prefab passed, until OnDisable destroys it.
    /// </summary>
    public GameObject GetGuideOb(GameObject m_GuidePrefab)
    {
        GameObject temp = null;
        if (m_Guide == null)
        {
            m_Guide = Instantiate(m_GuidePrefab) as GameObject;
        }
        temp = m_Guide;
        return temp;
    }
}
