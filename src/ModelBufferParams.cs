/// <summary>
/// 创建 buffer 的参数；-1（Time 为 0）表示用表里的值
/// </summary>
public class ModelBufferParams
{
    public int EffectId;
    public int Level = -1;
    public int Param1 = -1;
    public int Param2 = -1;
    public int Param3 = -1;
    public int Time;
    public bool IsCheck;
}
