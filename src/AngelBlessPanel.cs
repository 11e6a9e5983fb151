/*
 * Shows one icon per equipment part for the equip bag: an AngelBelssEquipPart built in Awake calls
 * back SetEquipAvatar and ClearEquipAvator, and is switched on and off together with the panel.
 */
using UnityEngine;

/// <summary>
/// 天使祝福界面：显示装备栏里每个部位的装备图标
/// </summary>
public class AngelBlessPanel : MonoBehaviour, IAngelBlessEquipPartOwner
{
    // 下标是装备部位 ID
    public UISprite[] EquipIcons;

    /// <summary>
    /// Created in Awake, which runs before OnEnable, so Enable has an object to call.
    /// </summary>
    private AngelBelssEquipPart m_EquipPart;

    void Awake()
    {
        m_EquipPart = new AngelBelssEquipPart(this, InventoryFormula.EquipBag);
    }

    void OnEnable()
    {
        m_EquipPart.Enable();
    }

    void OnDisable()
    {
        m_EquipPart.Disable();
    }

    public void SetEquipAvatar(CItem equip)
    {
        // The part ID read from the item's Equip row is the index into EquipIcons, so the array
        // needs an entry for every part ID.
        int part = (int)equip.Const.GetData(CEquipTableField.PartID);
        EquipIcons[part].spriteName = (string)equip.Const.GetData(CEquipTableField.Icon);
    }

    public void ClearEquipAvator(int part)
    {
        EquipIcons[part].spriteName = string.Empty;
    }
}
