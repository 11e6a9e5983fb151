using UnityEngine;

/// <summary>
/// 屏幕特效
/// </summary>
public class ScreenEffect : MonoBehaviour
{
}
