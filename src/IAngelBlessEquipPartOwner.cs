/// <summary>
/// 天使祝福装备栏的界面：AngelBelssEquipPart 通过它显示或清除各部位的装备
/// </summary>
public interface IAngelBlessEquipPartOwner
{
    void SetEquipAvatar(CItem equip);

    void ClearEquipAvator(int part);
}
