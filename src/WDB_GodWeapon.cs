/// <summary>
/// GodWeapon 表的列号（Attr1..n、AttrNum1..n、HolePos1..n 按字段名取）
/// </summary>
public class WDB_GodWeapon
{
    public const int HoleNum = 1;
    public const int DefaultAttrNum = 2;
}
