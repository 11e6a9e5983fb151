/// <summary>
/// 当前登录的用户
/// </summary>
public class CClientConfig
{
    public long UserId;
    public string UserName = string.Empty;
}
