/*
 * Finds a public PlatformState method by name and invokes it on one kept instance with the given
 * arguments; an unknown name only logs the name and arguments.
 */
using System.Reflection;
using UnityEngine;

/// <summary>
/// 按名字调用平台接口(PlatformState)
/// </summary>
public class PlatformCall
{
    private PlatformState m_State = new PlatformState();

    public void Call(string method, params object[] args)
    {
        MethodInfo info = typeof(PlatformState).GetMethod(method);
        if (info == null)
        {
            Debug.Log("PlatformCall: PlatformState has no " + method + "(" + string.Join(", ", args) + ")");
            return;
        }
        info.Invoke(m_State, args);
    }
}
