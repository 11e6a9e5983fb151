// Stand-in for NGUI's UISprite (the UI plug-in is not here): a sprite of the atlas by name, drawn by no one.
public class UISprite : UIWidget
{
    public string spriteName = string.Empty;
}
