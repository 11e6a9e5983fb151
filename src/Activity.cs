/// <summary>
/// 一个活动：Activity 表的一行
/// </summary>
public class Activity
{
    public int ID;
    public string time;
    public string Desc;
    public string award;
    public int Lv;      //进入需要的等级
}
