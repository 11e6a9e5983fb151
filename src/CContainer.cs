/// <summary>
/// 一个包：若干格，每格一件物品或空
/// </summary>
public class CContainer
{
    /// <summary>
    /// Null entries are empty cells; the number of cells is fixed when the container is made.
    /// </summary>
    private CItem[] m_Items;

    public CContainer(int capability)
    {
        m_Items = new CItem[capability];
    }

    public int GetCapability()
    {
        return m_Items.Length;
    }

    public CItem LookItem(int index)
    {
        // The index must lie between 0 and capacity minus 1; CInventory passes the in-bag cell
        // from InventoryFormula.GetBagSlot.
        return m_Items[index];
    }

    public void SetItem(int index, CItem item)
    {
        m_Items[index] = item;
    }
}
