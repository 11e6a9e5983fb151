/// <summary>
/// Barier_arrow 表（关卡之间的箭头）的列号
/// </summary>
public class WDB_BarierArrow
{
    /// <summary>
    /// Indexes into a row's values, with 0 the ID column WDBSheet keys rows by.
    /// </summary>
    public const int ID = 0;
    public const int SceneID1 = 1;
    public const int SceneID2 = 2;
    public const int Arrow = 3;
    public const int X1sitz = 4;
    public const int Turn = 5;
}
