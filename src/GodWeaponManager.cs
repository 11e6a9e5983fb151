/*
 * Holds the player's god weapons in an array indexed by table row. init fills it from the server
 * list, and AddGodWeapon and RemoveGodWeapon keep it current. A weapon id maps to array slot and
 * GodWeapon row id - 1, and CurWeaponID selects the weapon that the Cur methods read. Attribute,
 * hole position and soul queries combine that slot with the weapon's table row.
 */
using System.Collections.Generic;
using net_protocol;
using UnityEngine;

public class GodWeaponManager
{
    S2CGodWeapon[] m_gwList;
    public GodWeaponManager()
    { 
    }

    public void init(S2CGodWeaponList list)
    {
        int iWeaponCount = CDataMgr.GodWeapon.GetRecordCount();
        // One slot per GodWeapon row, left null for a weapon not owned. Ids outside 1 to the row
        // count are skipped, and a repeated id keeps the later entry.
        m_gwList = new S2CGodWeapon[iWeaponCount];
        if (list != null)
        {
            foreach (S2CGodWeapon gw in list.soul_weapon)
            {
                if ((gw.weapon_id > 0) && (gw.weapon_id <= iWeaponCount))
                { 
                    m_gwList[gw.weapon_id - 1] = gw;
                }
            }
        }
    }

    public S2CGodWeapon[] GWList
    {
        get { return m_gwList; }
    }

    private int m_curWeaponID;

    public int CurWeaponID
    {
        get { return m_curWeaponID; }
        set { m_curWeaponID = value; }
    }

    public int DBIndex
    {
        get
        {
            // Row and slot index for CurWeaponID; for example, weapon 3 is row 2.
            return m_curWeaponID - 1;
        }
    }

    public WeaponAttr GetCurWeaponAttribute()
    {
        WeaponAttr attr;
        attr = new WeaponAttr();
        int iHoleCount = CDataMgr.GodWeapon.GetDataByNumber<int>(DBIndex, WDB_GodWeapon.HoleNum);
        S2CGodWeapon weapon = m_gwList[DBIndex];
        if (weapon != null)
        {
            List<PBGodSoul> soulList = weapon.god_soul;
            // A weapon with fewer souls than holes is reported as not full, and its other fields
            // stay at their defaults.
            if (soulList.Count != iHoleCount)
            {
                attr.isFull = false;
            }
            else
            {
                int minSoulLv = 0;
                HashSet<int> soulTypes = new HashSet<int>();
                foreach (PBGodSoul soul in soulList)
                {
                    // 0 marks no minimum yet, so the first soul's value is taken and any lower
                    // value replaces it.
                    if ((minSoulLv == 0) || (soul.soul_value < minSoulLv))
                    {
                        minSoulLv = soul.soul_value;
                    }
                    soulTypes.Add(soul.element);
                }

                attr.elementRate = 0;
                attr.isSameSoul = false;
                if (soulTypes.Count == 1)
                {
                    attr.isSameSoul = true;
                    foreach (int eleType in soulTypes)
                    {
                        attr.soulElement = eleType;
                    }
                }
                // When the count of distinct elements equals the hole count, no two souls share an
                // element. The table value is in ten-thousandths, so 1500 becomes 0.15. With one
                // hole, both this and the same-element case hold.
                if (soulTypes.Count == iHoleCount)
                {
                    attr.elementRate = CDataMgr.GodWeapon.GetDataByNumber<int>(m_curWeaponID - 1, WDB_GodWeapon.DefaultAttrNum) / 10000.0f;
                }
                attr.isFull = true;
                attr.soulLowLv = minSoulLv;
                attr.gongmingRate = WDB_GodGongMing.GetGodAttr(m_curWeaponID, minSoulLv);
            }
        }
        else
        {
            attr.isSameSoul = false;
            attr.isFull = false;
        }
        return attr;
    }

    public string GetSameElementAttr(int element, float multPlus)
    {
        int fieldIndex = 0;
        int iEffectType = 0;
        int iValue = 0;
        // Field names are built from the element: element 2 reads Attr2 and AttrNum2. A missing
        // field leaves the effect or value at 0.
        if (CDataMgr.GodWeapon.GetFieldByName(string.Format("Attr{0:d}", element), out fieldIndex))
        { 
            iEffectType = CDataMgr.GodWeapon.GetDataByNumber<int>(DBIndex, fieldIndex);
        }
        if (CDataMgr.GodWeapon.GetFieldByName(string.Format("AttrNum{0:d}", element), out fieldIndex))
        {
            iValue = CDataMgr.GodWeapon.GetDataByNumber<int>(DBIndex, fieldIndex);
        }
        // The bonus is rounded up: a value of 40 with multPlus 0.25 shows "+40 (+10)".
        string strAttr = string.Format(" {0} +{1:d} (+{2:d})", CDataMgr.GetPublicEffectString(iEffectType), iValue, Mathf.CeilToInt(iValue * multPlus));

        string strElement = CDataMgr.GodSoulElement.GetData<string>(element, WDB_GodSoulElement.Name);

        return string.Format("{0}{1}{2}", strElement, CDataMgr.GetText(EClientText.E_CT_3127), strAttr);
    }

    public void AddGodWeapon(S2CGodWeapon gw)
    {
        // Requires init to have run; the id is not range-checked here.
        if (m_gwList != null)
        {
            m_gwList[gw.weapon_id - 1] = gw;
        }
    }

    public void RemoveGodWeapon(S2CGodWeapon gw)
    {
        if (m_gwList != null)
        {
            m_gwList[gw.weapon_id - 1] = null;
        }
    }

    public Vector3[] GetPositionFromCurWeapon()
    {
        return GetPositionFromWeapon(m_curWeaponID);
    }

    public Vector3[] GetPositionFromWeapon(int weaponID)
    {
        int weaponIndex = weaponID - 1;
        int iHoleCount = CDataMgr.GodWeapon.GetDataByNumber<int>(weaponIndex, WDB_GodWeapon.HoleNum);
        Vector3[] holePosArray = new Vector3[iHoleCount];
        int iFieldIndex = 0;
        for (int i = 0; i < iHoleCount; ++i)
        {
            // Hole fields are numbered from 1, so hole i reads HolePos(i+1). A cell "120:-45"
            // gives (120, -45, 0); an empty or malformed cell leaves that hole at Vector3.zero.
            CDataMgr.GodWeapon.GetFieldByName(string.Format("HolePos{0}", i+1), out iFieldIndex);
            string strHolePos = CDataMgr.GodWeapon.GetDataByNumber<string>(weaponIndex, iFieldIndex);
            if (!string.IsNullOrEmpty(strHolePos))
            {
                string[] posArray = strHolePos.Split(new char[] { ':' });
                if (posArray.Length == 2)
                {
                    int x = System.Convert.ToInt32(posArray[0]);
                    int y = System.Convert.ToInt32(posArray[1]);
                    holePosArray[i] = new Vector3(x, y, 0);
                }
            }
        }
        return holePosArray;
    }
    public List<PBGodSoul> GetGodSoulFromCurWeapon()
    {
        return GetGodSoulFromWeapon(m_curWeaponID);
    }
    public List<PBGodSoul> GetGodSoulFromWeapon(int weaponID)
    {
        S2CGodWeapon curWeapon = m_gwList[weaponID - 1];
        if (curWeapon == null)
        {
            // An unowned weapon gets a fresh empty list. An owned one returns its own god_soul
            // list, so changes to that list affect the stored weapon.
            return new List<PBGodSoul>();
        }
        return curWeapon.god_soul;
    }
}
