/// <summary>
/// Equip 表的列
/// </summary>
public class CEquipTableField
{
    public const int PartID = 1;
    public const int Icon = 2;
}
