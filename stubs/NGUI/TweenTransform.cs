// Stand-in for NGUI's TweenTransform (the UI plug-in is not here): a tween from one transform to another; Reset puts it back at its start.
using UnityEngine;

public class TweenTransform : MonoBehaviour
{
    public Transform from;
    public Transform to;

    public void Reset()
    {
        if (from != null)
        {
            transform.localPosition = from.localPosition;
        }
    }
}
