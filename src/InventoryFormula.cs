/// <summary>
/// 全局格号 = 包号 * BagSlots + 包内格号。装备栏的格号就是装备部位 ID
/// </summary>
public class InventoryFormula
{
    public const int BagSlots = 1000;

    public const int PackBag = 0;
    public const int EquipBag = 1;

    public const int PackSize = 40;
    public const int EquipSize = 6;

    /// <summary>
    /// Integer division: slot 1002 gives bag 1, and GetBagSlot gives cell 2; slot 39 gives bag 0,
    /// cell 39.
    /// </summary>
    public static int GetBag(int slot)
    {
        return slot / BagSlots;
    }

    public static int GetBagSlot(int slot)
    {
        return slot % BagSlots;
    }
}
