/// <summary>
/// 引导触发器类型(打开面板、获得经验、战斗开始)
/// </summary>
public enum GuideTrigger
{
    OpenPanel,
    GetExp,
    BattleStart,
}
