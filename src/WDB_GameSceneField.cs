/// <summary>
/// GameScene 表的字段名
/// </summary>
public class WDB_GameSceneField
{
    public const string BattleType = "BattleType";
    public const string GateType = "GateType";
}
