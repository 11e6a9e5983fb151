// Stand-in for NGUI's UIImageButton (the UI plug-in is not here): a button that takes clicks while enabled.
using UnityEngine;

public class UIImageButton : MonoBehaviour
{
    public bool enable = true;
}
