/// <summary>
/// 好友界面从哪里打开：其他(邀请)、多人副本、PVP
/// </summary>
public enum KakaoFriendType
{
    Other,
    InPVEMore,
    InPVP,
}
