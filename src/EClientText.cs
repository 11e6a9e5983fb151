/// <summary>
/// 客户端文字 ID，值为名字中的数字
/// </summary>
public enum EClientText
{
    E_CT_40 = 40,
    E_CT_41 = 41,
    E_CT_47 = 47,
    E_CT_48 = 48,
    E_CT_1100 = 1100,
    E_CT_3056 = 3056,
    E_CT_3127 = 3127,
}
