// Stand-in for NGUI's UITexture (the UI plug-in is not here): a widget that shows a material, drawn by no one.
using UnityEngine;

public class UITexture : UIWidget
{
    public Material material;
}
