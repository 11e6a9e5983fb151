using UnityEngine;

/// <summary>
/// 游戏设置
/// </summary>
public class GameDefine
{
    /// <summary>
    /// 平台类型：1、2 有快速登录，20 由平台注册
    /// </summary>
    public static int PingTaiType = 0;

    public static readonly string BUNDLE_LOCAL_CACHE_PATH = Application.persistentDataPath + "/";

    /// <summary>
    /// 游戏服务器地址
    /// </summary>
    public static string ServerIP = "127.0.0.1";
    public static int ServerPort = 8001;
}
