/// <summary>
/// 当前神器镶满魂后的加成：是否镶满、是否同一元素、元素加成率、最低魂等级和共鸣率
/// </summary>
public class WeaponAttr
{
    /// <summary>
    /// Plain data with no logic; defaults are false, 0 and 0f.
    /// </summary>
    public bool isFull;
    public bool isSameSoul;
    public int soulElement;
    public float elementRate;
    public int soulLowLv;
    public float gongmingRate;
}
