/// <summary>
/// Barier 表（神器关卡）的列号
/// </summary>
public class WDB_Barier
{
    /// <summary>
    /// Column indexes for WDBSheet's number-based lookups; ID is column 0, the key rows are stored
    /// by.
    /// </summary>
    public const int ID = 0;
    public const int SceneID = 1;
    public const int SceneName = 2;
    public const int Dec = 3;
    public const int Godsweapon = 4;
    public const int Xsitz = 5;
    public const int Ysitz = 6;
    public const int Head_img = 7;
    public const int ParentNum = 8;
}
