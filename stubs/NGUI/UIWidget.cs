// Stand-in for NGUI's UIWidget (the UI plug-in is not here): the base of what the UI shows.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public int depth;

    /// <summary>
    /// Sizes the widget to its art; there is no art here, so its size stays.
    /// </summary>
    public void MakePixelPerfect()
    {
    }
}
