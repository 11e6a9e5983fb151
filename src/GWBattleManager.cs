/*
 * Builds the stage map for the god-weapon battle screens from two static tables and the server's
 * list of passed scenes. Init stores the server list, empties both lookups, and then runs
 * InitBarier and InitBarierArrow. InitBarier turns each Barier row into a Barrier, grouped by
 * BattleType and rated by GetSceneState. InitBarierArrow then turns each arrow row into a
 * BarrierArrow, grouped by its first scene. The arrow pass must come second because it reads
 * barrier states through GetBarrier. CurBattleType and MinBattleType are side results of the
 * barrier pass.
 */
using System.Collections;
using net_protocol;
using UnityEngine;

/// <summary>
/// One stage node. It holds its table data, the BattleType, GateType and _SceneLevel copied from
/// its GameScene row, and a State of 0, 1 or 2 from GetSceneState. ParentNum lists the scene ids
/// that must all be passed before the node can reach State 2.
/// </summary>
public class Barrier
{
    public int ID;
    public int SceneID;
    public int BattleType;
    public int GateType;
    public int _SceneLevel;
    public string SceneName;
    public string Dec;
    public int Godsweapon;
    public int Xsitz;
    public int Ysitz;
    public string Head_img;
    public bool IsActive;
    public int State;
    public ArrayList ParentNum = new ArrayList();
}

/// <summary>
/// A connector between SceneID1 and SceneID2. Its State becomes 1 only when both ends exist and
/// both have a nonzero state; otherwise it stays 0.
/// </summary>
public class BarrierArrow
{
    public int ID;
    public int SceneID1;
    public int SceneID2;
    public Vector2 Arrow;
    public int X1sitz;
    public int Turn;
    public int State;
}

public class GWBattleManager
{
    /// <summary>
    /// Maps BattleType to an ArrayList of Barrier in table row order; only InitBarier fills it.
    /// </summary>
    private Hashtable mBarierDic = new Hashtable();
    public Hashtable BarierDic
    {
        get { return mBarierDic; }
        set { mBarierDic = value; }
    }

    /// <summary>
    /// Maps SceneID1 to an ArrayList of BarrierArrow, so arrows are found by the scene they start
    /// from.
    /// </summary>
    private Hashtable mBarierArray = new Hashtable();
    public Hashtable BarierArr
    {
        get { return mBarierArray; }
        set { mBarierArray = value; }
    }

    private S2CGodWeaponList mGodWeaponList;
    public S2CGodWeaponList GodWeaponList
    {
        get { return mGodWeaponList; }
        set { mGodWeaponList = value; }
    }

    /// <summary>
    /// Stays -1 until InitBarier finds a barrier with State 2, then holds that barrier's
    /// BattleType. A later such row in the table overrides an earlier one.
    /// </summary>
    private int m_iCurBattleType = -1;
    public int CurBattleType
    {
        get { return m_iCurBattleType; }
        set { m_iCurBattleType = value; }
    }
    /// <summary>
    /// Starts high so the first barrier's BattleType replaces it; InitBarier can only lower it.
    /// </summary>
    private int m_iMinBattleType = 10000;
    public int MinBattleType
    {
        get { return m_iMinBattleType; }
        set { m_iMinBattleType = value; }
    }

    public Barrier GetBarrier(int SceneID)
    {
        // Scans every group of the table held by Client.GWBattleMgr, not the fields of this
        // instance. Returns the first Barrier with a matching SceneID, or null when none matches.
        foreach (DictionaryEntry _de in Client.GWBattleMgr.BarierDic)
        {
            ArrayList array = _de.Value as ArrayList;
            for (int i = 0; i < array.Count; i++)
            {
                Barrier bar = (Barrier)array[i];

                if (bar.SceneID == SceneID)
                {
                    return bar;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// 剧情表
    /// </summary>
    private void InitBarier()
    {
        for (int i = 0; i < CDataMgr.Barier.GetRecordCount(); i++)
        {
            WDBSheetLine sheet = CDataMgr.Barier.GetDataByNumber(i);
            if (sheet != null)
            {
                Barrier b = new Barrier();
                b.ID = sheet.GetData<int>(WDB_Barier.ID);
                b.SceneID = sheet.GetData<int>(WDB_Barier.SceneID);
                b.SceneName = sheet.GetData<string>(WDB_Barier.SceneName);
                b.Dec = sheet.GetData<string>(WDB_Barier.Dec);
                b.Godsweapon = sheet.GetData<int>(WDB_Barier.Godsweapon);
                b.Xsitz = sheet.GetData<int>(WDB_Barier.Xsitz);
                b.Ysitz = sheet.GetData<int>(WDB_Barier.Ysitz);
                b.Head_img = sheet.GetData<string>(WDB_Barier.Head_img);

                // "-1" marks a scene with no parents. Any other cell is a comma list: "101,102"
                // yields ParentNum [101, 102], and a non-numeric entry makes Convert.ToInt32
                // throw.
                string strParentNum = sheet.GetData<string>(WDB_Barier.ParentNum);
                if (strParentNum != "-1")
                {
                    string[] parentNums = strParentNum.Split(new char[] { ',' });
                    for (int j = 0; j < parentNums.Length; j++)
                    {
                        b.ParentNum.Add(System.Convert.ToInt32(parentNums[j]));
                    }
                }

                int iIndex = 0;
                // A missing GameScene row or field leaves BattleType, GateType or _SceneLevel at
                // 0; a BattleType of 0 files the barrier under key 0.
                WDBSheetLine line = CDataMgr.GameScene.GetData(b.SceneID);
                if (line != null)
                {
                    if (CDataMgr.GameScene.GetFieldByName(WDB_GameSceneField.BattleType, out iIndex))
                    {
                        b.BattleType = (int)line.GetData(iIndex);
                    }
                    if (CDataMgr.GameScene.GetFieldByName(WDB_GameSceneField.GateType, out iIndex))
                    {
                        b.GateType = (int)line.GetData(iIndex);
                    }
                    if (CDataMgr.GameScene.GetFieldByName("_SceneLevel", out iIndex))
                    {
                        b._SceneLevel = (int)line.GetData(iIndex);
                    }
                }

                // Runs only after ParentNum is filled, because the state depends on whether the
                // parents have been passed.
                b.State = GetSceneState(b);

                if (b.State == 2)
                {
                    m_iCurBattleType = b.BattleType;
                }

                if (b.BattleType < m_iMinBattleType)
                {
                    m_iMinBattleType = b.BattleType;
                }

                if (!mBarierDic.ContainsKey(b.BattleType))
                {
                    mBarierDic.Add(b.BattleType, new ArrayList());
                }

                ArrayList array = (ArrayList)mBarierDic[b.BattleType];
                if (array != null)
                {
                    array.Add(b);
                }
            }
        }
    }
    /// <summary>
    /// 箭头表
    /// </summary>
    private void InitBarierArrow()
    {

        for (int i = 0; i < CDataMgr.Barier_arrow.GetRecordCount(); i++)
        {
            WDBSheetLine sheet = CDataMgr.Barier_arrow.GetDataByNumber(i);
            if (sheet != null)
            {

                BarrierArrow b = new BarrierArrow();
                b.ID = sheet.GetData<int>(WDB_BarierArrow.ID);
                b.SceneID1 = sheet.GetData<int>(WDB_BarierArrow.SceneID1);
                b.SceneID2 = sheet.GetData<int>(WDB_BarierArrow.SceneID2);
                b.X1sitz = sheet.GetData<int>(WDB_BarierArrow.X1sitz);
                b.Turn = sheet.GetData<int>(WDB_BarierArrow.Turn);
                string strArrow = sheet.GetData<string>(WDB_BarierArrow.Arrow);
                // The cell must hold two integer parts: "3:-1" gives the vector (3, -1). A missing
                // colon throws on index 1, and a decimal part makes ToInt32 throw.
                string[] arrowNums = strArrow.Split(new char[] { ':' });
                float x = System.Convert.ToInt32(arrowNums[0]);
                float y = System.Convert.ToInt32(arrowNums[1]);
                b.Arrow = new Vector2(x, y);
                b.State = 0;
                // Both lookups rely on InitBarier having already set every barrier's State.
                Barrier bar1 = GetBarrier(b.SceneID1);
                Barrier bar2 = GetBarrier(b.SceneID2);
                if (bar1 != null)
                {
                    if (bar1.State != 0)
                    {
                        if (bar2 != null)
                        {
                            if (bar2.State != 0)
                            {
                                b.State = 1;
                            }
                        }
                    }
                }

                if (!mBarierArray.ContainsKey(b.SceneID1))
                {
                    mBarierArray.Add(b.SceneID1, new ArrayList());
                }

                ArrayList array = (ArrayList)mBarierArray[b.SceneID1];
                if (array != null)
                {
                    array.Add(b);
                }
            }
        }
    }

    public void Init(S2CGodWeaponList list)
    {
        mGodWeaponList = list;
        // Only the two lookups are cleared. CurBattleType and MinBattleType keep their earlier
        // values, so a repeated Init can lower MinBattleType further but never raise it.
        mBarierDic.Clear();
        mBarierArray.Clear();
        
        InitBarier();
        InitBarierArrow();
    }

    /// <summary>
    /// Returns 1 when no server list is set or the scene is already in pass_scene. Otherwise
    /// returns 2 when every parent is in pass_scene (a scene with no parents qualifies), and 0 when
    /// any parent is missing. Example: with ParentNum [101, 102] and pass_scene holding only 101,
    /// the loop stops at 102 and the result is 0.
    /// </summary>
    public int GetSceneState(Barrier bar)
    {
        int state = 0;
        if (mGodWeaponList != null && !mGodWeaponList.pass_scene.Contains(bar.SceneID))
        {
            bool flag = true;
            for (int i = 0; i < bar.ParentNum.Count; i++)
            {
                int num = (int)bar.ParentNum[i];
                if (!mGodWeaponList.pass_scene.Contains(num))
                {
                    flag = false;
                    break;
                }
            }
            if (flag)
            {
                state = 2;
            }
        }
        else
        {
            state = 1;
        }
        return state;
    }
}
