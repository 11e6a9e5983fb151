using net_protocol;
using UnityEngine;
using Xunit;

public class InventoryTests
{
    GameServer m_Server;

    public InventoryTests()
    {
        EngineHost.Reset();
        m_Server = Helpers.Server;
        // A new inventory keeps items pushed in earlier tests out of this one.
        Client.Inventory = new CInventory();
    }

    AngelBlessPanel Panel()
    {
        GameObject go = new GameObject("AngelBlessPanel");
        // The icons are filled in while the object is inactive, so the panel's enable step already
        // finds them.
        go.active = false;
        AngelBlessPanel panel = go.AddComponent<AngelBlessPanel>();
        panel.EquipIcons = new UISprite[InventoryFormula.EquipSize];
        for (int i = 0; i < panel.EquipIcons.Length; ++i)
        {
            panel.EquipIcons[i] = new GameObject("Icon" + i).AddComponent<UISprite>();
            panel.EquipIcons[i].spriteName = "old";
        }
        go.active = true;
        return panel;
    }

    void Create(int slot, int itemId)
    {
        m_Server.Push(NetOpcodes_S2CEnum.S2C_ITEM_CREATED, new S2CItemCreated { slot = slot, item_id = itemId });
    }

    void Set(int srcSlot, int slot)
    {
        m_Server.Push(NetOpcodes_S2CEnum.S2C_ITEM_SET, new S2CItemSet { src_slot = srcSlot, slot = slot });
    }

    void Delete(int slot)
    {
        m_Server.Push(NetOpcodes_S2CEnum.S2C_ITEM_DELETED, new S2CItemDeleted { slot = slot });
    }

    static bool Has(int slot, int itemId)
    {
        CItem item = Client.Inventory.LookItem(slot);
        // For item id 12345, which has no equip row, the test expects Const to be null, so there
        // Has matches only when GetData also returns null.
        return item != null && item.Const == CDataMgr.Equip.GetData(itemId);
    }

    [Fact]
    public void EnablingThePanelShowsTheEquipBagByPart()
    {
        Create(1000, 30001);
        Create(1002, 30003);
        Create(5, 30002);
        // The pump waits on the last of the three pushes, slot 5, before the panel is built from
        // the inventory.
        Assert.True(Helpers.Pump(() => Has(5, 30002)));

        UISprite[] icons = Panel().EquipIcons;
        Assert.Equal("weapon_01", icons[0].spriteName);
        // Icon 1 is empty because nothing was created in slot 1001.
        Assert.Equal("", icons[1].spriteName);
        Assert.Equal("armour_01", icons[2].spriteName);
    }

    [Fact]
    public void AMoveIntoTheEquipBagShowsItAndOneOutOfItClearsItsPart()
    {
        UISprite[] icons = Panel().EquipIcons;
        Create(3, 30002);
        Assert.True(Helpers.Pump(() => Has(3, 30002)));
        Assert.Equal("", icons[1].spriteName);

        // The move empties slot 3 and shows the helmet in icon 1.
        Set(3, 1001);
        Assert.True(Helpers.Pump(() => icons[1].spriteName == "helmet_01"));
        Assert.Null(Client.Inventory.LookItem(3));

        // A move from an empty slot changes nothing; the one after it still goes through.
        Set(9, 1000);
        // The helmet moves out of the bag to slot 7, so icon 1 becomes empty again and slot 1000
        // is still empty.
        Set(1001, 7);
        Assert.True(Helpers.Pump(() => Has(7, 30002)));
        Assert.Equal("", icons[1].spriteName);
        Assert.Null(Client.Inventory.LookItem(1000));
    }

    [Fact]
    public void ADeleteClearsThePartOnlyInTheEquipBag()
    {
        UISprite[] icons = Panel().EquipIcons;
        Create(1000, 30001);
        Create(4, 30004);
        Assert.True(Helpers.Pump(() => Has(4, 30004)));
        Assert.Equal("weapon_01", icons[0].spriteName);

        // Slot 4 lies outside the equip bag, so deleting it leaves the weapon icon alone.
        Delete(4);
        Assert.True(Helpers.Pump(() => Client.Inventory.LookItem(4) == null));
        Assert.Equal("weapon_01", icons[0].spriteName);

        Delete(1000);
        Assert.True(Helpers.Pump(() => icons[0].spriteName == ""));
        Assert.Null(Client.Inventory.LookItem(1000));
    }

    [Fact]
    public void ACreateInTheEquipBagShowsIt()
    {
        UISprite[] icons = Panel().EquipIcons;
        // Enabling an empty bag cleared every icon, so icon 1 is set back to "old" to show later
        // that the non-equipment create does not touch it.
        icons[1].spriteName = "old";
        Create(8, 30004);
        Create(1002, 30003);
        Assert.True(Helpers.Pump(() => icons[2].spriteName == "armour_01"));
        // Icon 0 stays empty because slot 1000 was never filled.
        Assert.Equal("", icons[0].spriteName);

        // An item that is not equipment has no row and shows nothing.
        Create(1001, 12345);
        Assert.True(Helpers.Pump(() => Has(1001, 12345)));
        Assert.Null(Client.Inventory.LookItem(1001).Const);
        Assert.Equal("old", icons[1].spriteName);
    }

    [Fact]
    public void ADisabledPanelNoLongerFollowsItemMessages()
    {
        AngelBlessPanel panel = Panel();
        UISprite[] icons = panel.EquipIcons;
        // While the panel is disabled the inventory still takes the pushes, but the icons stay as
        // they were.
        panel.enabled = false;
        Create(1000, 30001);
        Create(2, 30003);
        Set(2, 1002);
        Assert.True(Helpers.Pump(() => Has(1002, 30003)));
        Assert.Equal("", icons[0].spriteName);
        Assert.Equal("", icons[2].spriteName);

        panel.enabled = true;
        // Enabling the panel again redraws it from the current inventory.
        Assert.Equal("weapon_01", icons[0].spriteName);
        panel.enabled = false;
        Delete(1000);
        Assert.True(Helpers.Pump(() => Client.Inventory.LookItem(1000) == null));
        // After the panel is disabled again, the delete of slot 1000 no longer reaches icon 0.
        Assert.Equal("weapon_01", icons[0].spriteName);
    }
}
