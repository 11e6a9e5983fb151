/// <summary>
/// 活动 ID，即 Activity 表的 ID
/// </summary>
public enum ENUM_ACTIVITY
{
    ENUM_ACTIVITY_PVP = 1,
    ENUM_ACTIVITY_HAPPYTRIGER = 2,
    ENUM_ACTIVITY_PVE = 3,
    ENUM_ACTIVITY_SLZT = 4,
    ENUM_ACTIVITY_JTZ = 5,
    ENUM_ACTIVITY_YSWBZ = 6,
    ENUM_ACTIVITY_BJSH = 7,
}
