// Stand-in for NGUI's UILabel (the UI plug-in is not here): a text line in a font whose every character is one unit wide.
using UnityEngine;

public class UILabel : UIWidget
{
    public string text = string.Empty;
    public UIFont font = new UIFont();

    /// <summary>
    /// The size of the text in font units.
    /// </summary>
    public Vector2 relativeSize
    {
        get { return new Vector2(text.Length, 1); }
    }
}
