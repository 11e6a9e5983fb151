using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the SDK callbacks its object gets.
/// </summary>
public class SdkListener : MonoBehaviour
{
    public List<string> got = new List<string>();

    void OnSdk2UnityDebug(string message)
    {
        got.Add(message);
    }
}
