/*
 * Reads every row of the Activity sheet once, at construction, into Activity objects kept in sheet
 * order.
 */
using System.Collections.Generic;

/// <summary>
/// 活动列表，按 Activity 表的顺序
/// </summary>
public class ActivityManager
{
    public List<Activity> ActivityList = new List<Activity>();

    /// <summary>
    /// Runs when Client's static ActivityMgr field is initialised, so the Activity sheet is read at
    /// that point.
    /// </summary>
    public ActivityManager()
    {
        // 表的列：ID、Time、Desc、Award、Lv
        WDBSheet sheet = CDataMgr.Activity;
        for (int i = 0; i < sheet.GetRecordCount(); ++i)
        {
            Activity ac = new Activity();
            ac.ID = sheet.GetDataByNumber<int>(i, 0);
            ac.time = sheet.GetDataByNumber<string>(i, 1);
            ac.Desc = sheet.GetDataByNumber<string>(i, 2);
            ac.award = sheet.GetDataByNumber<string>(i, 3);
            ac.Lv = sheet.GetDataByNumber<int>(i, 4);
            ActivityList.Add(ac);
        }
    }
}
