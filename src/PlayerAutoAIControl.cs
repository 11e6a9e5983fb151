/// <summary>
/// 玩家自动战斗控制，眩晕时由 Working 停下
/// </summary>
public class PlayerAutoAIControl : ControlActionBase
{
}
