/// <summary>
/// GodSoulElement 表的列号
/// </summary>
public class WDB_GodSoulElement
{
    public const int Name = 1;
}
