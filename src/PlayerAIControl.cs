/// <summary>
/// 玩家的 AI 控制，眩晕时由 Working 停下
/// </summary>
public class PlayerAIControl : ControlActionBase
{
}
