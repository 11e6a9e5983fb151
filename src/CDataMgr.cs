/// <summary>
/// 游戏数据表
/// </summary>
public class CDataMgr
{
    /// <summary>
    /// Each sheet is built once during the class's static initialisation, and every lookup goes
    /// through these shared instances.
    /// </summary>
    public static readonly WDBSheet Text = new WDBSheet("Text");
    public static readonly WDBSheet GameScene = new WDBSheet("GameScene");
    public static readonly WDBSheet GodWeapon = new WDBSheet("GodWeapon");
    public static readonly WDBSheet GodSoulElement = new WDBSheet("GodSoulElement");
    public static readonly WDBSheet GodGongMing = new WDBSheet("GodGongMing");
    public static readonly WDBSheet PublicEffect = new WDBSheet("PublicEffect");
    public static readonly WDBSheet Barier = new WDBSheet("Barier");
    public static readonly WDBSheet Barier_arrow = new WDBSheet("Barier_arrow");
    public static readonly WDBSheet Equip = new WDBSheet("Equip");
    public static readonly WDBSheet Buffer = new WDBSheet("Buffer");
    public static readonly WDBSheet Effect = new WDBSheet("Effect");
    public static readonly WDBSheet Activity = new WDBSheet("Activity");

    /// <summary>
    /// 客户端文字，表中没有的 ID 为空串
    /// </summary>
    public static string GetText(int id)
    {
        // Looks the row up by ID and takes column 1 as the text; Client passes server result codes
        // here, so a result code also serves as a text ID.
        WDBSheetLine line = Text.GetData(id);
        return line != null ? line.GetData<string>(1) : string.Empty;
    }

    public static string GetText(EClientText id)
    {
        // The enum's values equal the text IDs, so E_CT_1100 reads row 1100.
        return GetText((int)id);
    }

    /// <summary>
    /// 公共效果的名字，表中没有的为空串
    /// </summary>
    public static string GetPublicEffectString(int id)
    {
        WDBSheetLine line = PublicEffect.GetData(id);
        // Same lookup as GetText, but on the PublicEffect sheet.
        return line != null ? line.GetData<string>(1) : string.Empty;
    }
}
