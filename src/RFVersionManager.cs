/*
 * Tracks which resource-filter version the player's level calls for. InitVersionDatas loads a
 * level-sorted list of "level:index" entries, and ReadLocalVersionData restores the current entry
 * from versionconfig.txt. Every level-up looks up the entry for the new level; a higher one
 * becomes the pending next entry and IsNeedUpdate turns true. Setting IsNeedUpdate back to false
 * commits the pending entry as current and writes it to the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

using UnityEngine;

public class RFVersionManager
{
    List<RFVersionData> mVersionDatas;

    RFVersionData mCurVersionData;
    RFVersionData mNextVersionData;

    #region CBK
    public delegate void OnRFReload();
    public OnRFReload resouceFilterReload;

    #endregion
    #region Property
    bool mIsNeedUpdate;
    public bool IsNeedUpdate
    {
        get { return mIsNeedUpdate; }
        set 
        {
            // Only a change from true to false with a pending entry commits it; setting false
            // again, or setting true, just stores the flag.
            if (mIsNeedUpdate && !value && mNextVersionData != null)
            {
                mCurVersionData = mNextVersionData;
                mNextVersionData = null;
                SaveFitlerVersionData();
            }

            mIsNeedUpdate = value;
        }
    }

	/// <summary>
	/// 当前的版本index，真正需要处理的网络文件
	/// </summary>
    public string CurrentVersionDataIndex
    {
        get
        {
			if(IsNeedResourceFilter())
			{
				// Returns "0" when the list exists but no current entry was read, and an empty
				// string whenever the list is empty.
				return (mCurVersionData != null ? mCurVersionData.VersionIndex : 0).ToString();
			}
			else
			{
				return string.Empty;
			}
        }
    }
	/// <summary>
	/// 将要更改版本的新版本index
	/// </summary>
	public string NextVersionDataIndex
	{
		get
		{
			if( IsNeedResourceFilter() && mNextVersionData != null )
			{
				return mNextVersionData.VersionIndex.ToString();
			}
			else
			{
				return string.Empty;
			}
		}
	}

    #endregion

    #region Instance
    static RFVersionManager mManager = null;

    public static RFVersionManager SharedInstance()
    {
        if (mManager == null)
        {
            mManager = new RFVersionManager();
        }

        return mManager;
    }

    private RFVersionManager()
    {
        Singleton<Client>.Instance.ExpLevelChanged += OnExpLevelChanged;
    }

    void OnExpLevelChanged(bool isLevelUp)
    {
        // 版本号只会增高
        if (isLevelUp)
        {
            OnRoleLevelInitOrChanged(Client.ClientRole.level);
        }
    }
    #endregion


    public void InitVersionDatas(string text)
    {
        // Empty text returns before the list is replaced, so an earlier list stays in force. Text
        // with no usable lines leaves an empty list, which turns filtering off.
        if (text == null || text.Length == 0)
        {
            return;
        }

        mVersionDatas = new List<RFVersionData>();

        string[] tmpStrs = text.Split(new char[]{'\r','\n'}, StringSplitOptions.RemoveEmptyEntries);
        
        if (tmpStrs == null || tmpStrs.Length == 0)
        {
            return;
        }

        for (int i = 0; i < tmpStrs.Length; ++i)
        {
            string tmpStr = tmpStrs[i].Trim();
            if (tmpStr.Length == 0 || tmpStr[0] == '#' || tmpStr.IndexOf(':') < 0)
            {
                continue;
            }

            RFVersionData vData = new RFVersionData(tmpStr);
            mVersionDatas.Add(vData);
        }

        if (mVersionDatas.Count > 0)
        {
            mVersionDatas.Sort();
        }
    }


    public void ReadLocalVersionData()
    {
        string mfile = GameDefine.BUNDLE_LOCAL_CACHE_PATH + "versionconfig.txt";

        string ctext = "0:0";

        bool isneedsave = false;
        if (File.Exists(mfile))
        {
            ctext = File.ReadAllText(mfile);
        }
        else
        {
            isneedsave = true;
            // With no file yet, the current and pending entries are both 0:0 and the file is
            // written; IsNeedUpdate is not set here.
            mNextVersionData = new RFVersionData("0:0");
        }

        mCurVersionData = new RFVersionData(ctext);

        if (isneedsave)
        {
            SaveFitlerVersionData();
        }
    }

    public bool IsNeedResourceFilter()
    {
        if (mVersionDatas == null || mVersionDatas.Count == 0)
        {
            return false;
        }

        return true;
    }

    public void OnRoleLevelInitOrChanged(int level)
    {
        if (!IsNeedResourceFilter())
        {
            return;
        }


        RFVersionData newVersionData = FindVersionDataByLevel(level);

        // Only an entry with a higher level than the current one counts. The reload callback runs
        // before mNextVersionData and the flag are set, so it still sees the old values. The flag
        // is set through the field, so nothing is saved until IsNeedUpdate is set to false.
        if (newVersionData != null && newVersionData.CompareTo(mCurVersionData) > 0)
        {
            if (resouceFilterReload != null)
            {
                resouceFilterReload();
            }
            mIsNeedUpdate = true;
            mNextVersionData = newVersionData;
        }
    }

    void SaveFitlerVersionData()
    {
        if (mCurVersionData != null)
        {
            string mfile = GameDefine.BUNDLE_LOCAL_CACHE_PATH + "versionconfig.txt";
            if (File.Exists(mfile))
            {
                File.Delete(mfile);
            }

            File.WriteAllText(mfile, mCurVersionData.ToString());
        }
    }

    #region private
    RFVersionData FindVersionDataByLevel(int level)
    {
        if (mVersionDatas == null || mVersionDatas.Count == 0)
        {
            return null;
        }

        for (int i = 0; i < mVersionDatas.Count; ++i)
        {
            RFVersionData cVersionData = mVersionDatas[i];

            // Each entry covers the levels above its own, up to the next entry's level; the last
            // entry covers up to level 1000. With entries 10, 20 and 30: level 15 gives 10, level
            // 20 gives 10 and level 35 gives 30, while level 10 or below, or above 1000, gives
            // null.
            RFVersionData nextVersionData = new RFVersionData(1000, 1000);
            if (i != (mVersionDatas.Count - 1))
            {
                nextVersionData = mVersionDatas[i + 1];
            }

            if (level > cVersionData.Level && level <= nextVersionData.Level)
            {
                return cVersionData;
            }
        }

        return null;
    }
    #endregion
}
