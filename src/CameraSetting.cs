/// <summary>
/// 界面缩放
/// </summary>
public class CameraSetting
{
    public static float m_UIScale = 1.0f;
}
