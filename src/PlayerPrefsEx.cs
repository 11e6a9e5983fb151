using UnityEngine;

/// <summary>
/// PlayerPrefs 的简便读取
/// </summary>
public class PlayerPrefsEx
{
    /// <summary>
    /// 没保存过时为空字符串
    /// </summary>
    public static string GetString(string key)
    {
        return PlayerPrefs.GetString(key, string.Empty);
    }
}
