/// <summary>
/// 已在玩游戏的好友 / 还没玩游戏的好友
/// </summary>
public enum KakaoFriendTag
{
    AppFriend,
    UnappFriend,
}
