// Stand-in for NGUI's UIFont (the UI plug-in is not here): a font of one size.
public class UIFont
{
    public int size = 20;
}
