using UnityEngine;

/// <summary>
/// Counts the OnClick messages its object gets, as a button would.
/// </summary>
public class ClickCounter : MonoBehaviour
{
    public int clicks;

    void OnClick()
    {
        ++clicks;
    }
}
