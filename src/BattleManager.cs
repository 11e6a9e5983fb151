/*
 * Tracks which battles are open, the last one played, and scene markers; the login reply replaces
 * OpenedBattles and LastBattle.
 */
using System.Collections.Generic;

/// <summary>
/// 战役：已开启的战役、最后打的战役、引导中的场景
/// </summary>
public class BattleManager
{
    public int GuideScene = -1;         //引导中的场景，没有引导时为 -1
    public int LastBattle;
    public List<int> OpenedBattles = new List<int>();
    public int RefreshStarScene = -1;

    public bool BattleOpened(int id)
    {
        return OpenedBattles.Contains(id);
    }
}
