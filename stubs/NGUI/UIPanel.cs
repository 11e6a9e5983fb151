// Stand-in for NGUI's UIPanel (the UI plug-in is not here): a panel that clips its widgets to clipRange (centre x, y, width, height), drawing nothing.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
    public Vector4 clipRange;
}
