/// <summary>
/// GodGongMing 表（神器共鸣）的列号：每行是一把神器在某个魂等级起的共鸣率
/// </summary>
public class WDB_GodGongMing
{
    /// <summary>
    /// Column 0 is the row ID and has no constant here.
    /// </summary>
    public const int WeaponID = 1;
    public const int SoulLv = 2;
    public const int Rate = 3;

    /// <summary>
    /// 该神器在最低魂等级下的共鸣率：取不高于该等级的最高一行，没有时为 0
    /// </summary>
    public static float GetGodAttr(int weaponID, int soulLv)
    {
        float rate = 0;
        int bestLv = 0;
        for (int i = 0; i < CDataMgr.GodGongMing.GetRecordCount(); ++i)
        {
            WDBSheetLine line = CDataMgr.GodGongMing.GetDataByNumber(i);
            int lv = line.GetData<int>(SoulLv);
            // Rows for the weapon at levels 1, 5 and 10 with soulLv 7 pick level 5's rate. A level
            // must be above 0 to count, since bestLv starts at 0.
            if (line.GetData<int>(WeaponID) == weaponID && lv <= soulLv && lv > bestLv)
            {
                bestLv = lv;
                rate = line.GetData<float>(Rate);
            }
        }
        return rate;
    }
}
