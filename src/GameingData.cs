/// <summary>
/// 游戏中的数据类型
/// </summary>
public class GameingData
{
    public enum PlayerState
    {
        Idle,
        GameOver,
    }
}
