/// <summary>
/// 游戏数据表
/// </summary>
public class CDataMgr
{
    public static readonly WDBSheet Text = new WDBSheet("Text");
    public static readonly WDBSheet GameScene = new WDBSheet("GameScene");
    public static readonly WDBSheet Activity = new WDBSheet("Activity");

    /// <summary>
    /// 客户端文字，表中没有的 ID 为空串
    /// </summary>
    public static string GetText(int id)
    {
        WDBSheetLine line = Text.GetData(id);
        return line != null ? line.GetData<string>(1) : string.Empty;
    }

    public static string GetText(EClientText id)
    {
        return GetText((int)id);
    }
}
