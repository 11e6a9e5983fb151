/*
 * Keeps the character's items in two containers, the pack and the equipment bag, addressed by
 * global slot numbers that InventoryFormula splits into bag and in-bag cell. Client's item
 * handlers call CreateItem, SetItem and DeleteItem as the server reports changes, then raise their
 * events with the returned item.
 */
using System.Collections.Generic;

/// <summary>
/// 角色的物品：背包和装备栏，随服务器的物品消息更新
/// </summary>
public class CInventory
{
    private Dictionary<int, CContainer> m_Containers = new Dictionary<int, CContainer>();

    public CInventory()
    {
        m_Containers[InventoryFormula.PackBag] = new CContainer(InventoryFormula.PackSize);
        m_Containers[InventoryFormula.EquipBag] = new CContainer(InventoryFormula.EquipSize);
    }

    public CContainer GetContainerEx(int bag)
    {
        CContainer container = null;
        m_Containers.TryGetValue(bag, out container);
        return container;
    }

    public CItem LookItem(int slot)
    {
        // Slot 1002 maps to the equip bag, cell 2; the bag must be 0 or 1, the only two containers
        // made in the constructor.
        return GetContainerEx(InventoryFormula.GetBag(slot)).LookItem(InventoryFormula.GetBagSlot(slot));
    }

    void PutItem(int slot, CItem item)
    {
        GetContainerEx(InventoryFormula.GetBag(slot)).SetItem(InventoryFormula.GetBagSlot(slot), item);
    }

    public CItem CreateItem(int slot, int itemId)
    {
        // Any item already in that cell is replaced.
        CItem item = new CItem(slot, itemId);
        PutItem(slot, item);
        return item;
    }

    /// <summary>
    /// 把 srcSlot 上的物品放到 slot，空格时为 null
    /// </summary>
    public CItem SetItem(int srcSlot, int slot)
    {
        CItem item = LookItem(srcSlot);
        if (item != null)
        {
            // Clearing the source first means a move onto the same slot keeps the item; whatever
            // sat in the target cell is overwritten, and the item's own slot is updated to match.
            PutItem(srcSlot, null);
            item.m_nSlot = slot;
            PutItem(slot, item);
        }
        return item;
    }

    public CItem DeleteItem(int slot)
    {
        CItem item = LookItem(slot);
        if (item != null)
        {
            // The removed item is returned so the caller can report it; an empty slot gives null
            // and nothing changes.
            PutItem(slot, null);
        }
        return item;
    }
}
