/*
 * Keeps an owner's equipment avatar in step with one inventory bag. Enable draws every slot of
 * that bag and subscribes to the client's item set, delete and create events, and Disable
 * unsubscribes from them. Each event is filtered to items whose slot lies in that bag, then turned
 * into a set or a clear for the item's equip part ID. Enable and Disable are meant to alternate,
 * since a second Enable adds each handler again.
 */
using UnityEngine;

public class AngelBelssEquipPart 
{
	private	IAngelBlessEquipPartOwner m_Owner;
	
	private int m_nEquipBag;
	
	public AngelBelssEquipPart( IAngelBlessEquipPartOwner owner, int equipBag )
	{
		m_Owner = owner;
		
		m_nEquipBag  = equipBag;
	}
	
	void RefreshOneEquip( int bagslot, CItem equip )
	{
		// Negative slots are ignored, and an item without table data counts as empty, so the owner
		// clears that slot.
		if ( bagslot >= 0 )
		{
			if ( ( equip != null ) && ( equip.Const != null ) )
			{
				m_Owner.SetEquipAvatar( equip );
			}
			else
			{
				m_Owner.ClearEquipAvator( bagslot );
			}
		}
	}
	
	void RefreshEquips()
	{
		CContainer container = Client.Inventory.GetContainerEx(m_nEquipBag);

		for(int i=0; i<container.GetCapability(); i++)
		{
			RefreshOneEquip( i, container.LookItem( i ) );
        }		
	}	
	
	public void Enable()
	{
		RefreshEquips();
		
		Singleton< Client >.Instance.ItemSet += OnItemSet;
        Singleton< Client >.Instance.ItemDeleted += OnItemDeleted;
        Singleton< Client >.Instance.ItemCreated += OnItemCreated;
		
	}
	
	public void Disable()
	{
		Singleton< Client >.Instance.ItemSet -= OnItemSet;
       	Singleton< Client >.Instance.ItemDeleted -= OnItemDeleted;
       	Singleton< Client >.Instance.ItemCreated -= OnItemCreated;
		
	}
	
	
	void SetItemData(CItem equip, int part)
	{
		RefreshOneEquip(part, equip);
	}
	
	void OnItemSet(CItem item, int src_slot)
    {
        if (item.Const == null)
        {
            return;
        }
        int part = (int)item.Const.GetData(CEquipTableField.PartID);
        int srcBag = InventoryFormula.GetBag(src_slot);
        // The source part is cleared before the destination is set. A move within the same bag
        // therefore ends with the item shown, and a move out of the bag ends with it cleared.
        if (srcBag == m_nEquipBag)
        {
            SetItemData(null, part);
        }

        int destBag = InventoryFormula.GetBag(item.m_nSlot);
        if (destBag == m_nEquipBag)
        {
            SetItemData(item, part);
        }
    }

    void OnItemDeleted(CItem item, int slot)
    {
        if (item.Const == null)
        {
            return;
        }
        int bag = InventoryFormula.GetBag(slot);
        if (bag == m_nEquipBag)
        {
            SetItemData(null, (int)item.Const.GetData(CEquipTableField.PartID));
        }
    }

    void OnItemCreated(CItem item)
    {
        if (item.Const != null && InventoryFormula.GetBag(item.m_nSlot) == m_nEquipBag)
        {
            SetItemData(item, (int)item.Const.GetData(CEquipTableField.PartID));
        }
    }	

	void OnItemLoaded()
	{
        RefreshEquips();
	}	
}
