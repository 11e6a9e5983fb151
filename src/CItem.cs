/// <summary>
/// 背包里的一件物品
/// </summary>
public class CItem
{
    // 全局格号，InventoryFormula.GetBag 得到所在的包
    public int m_nSlot;

    // 装备表中的一行，不是装备时为 null
    public WDBSheetLine Const;

    public CItem(int slot, int itemId)
    {
        m_nSlot = slot;
        Const = CDataMgr.Equip.GetData(itemId);
    }
}
