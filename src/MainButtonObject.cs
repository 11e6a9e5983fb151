/*
 * Holds one main-bar button and whether MainFunctionButtonController shows and places it.
 */
using UnityEngine;

/// <summary>
/// 主功能栏上的一个按钮和它是否显示
/// </summary>
[System.Serializable]
public class MainButtonObject
{
    public GameObject btn;
    public bool enable = true;
}
