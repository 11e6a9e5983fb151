/// <summary>
/// 平台好友列表刷新后的通知
/// </summary>
public delegate void PlatformFriendRefreshed();
