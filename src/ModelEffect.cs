/// <summary>
/// 特效表的一行
/// </summary>
public class ModelEffect
{
    public string Name;

    /// <summary>
    /// 跟随的精灵部位名
    /// </summary>
    public string Colligation;
    public float X_Dis;
    public float Y_Dis;
    public int RenderMode;
}
