/*
 * Holds the sprites and label of an image message box; Message reads and writes m_MessageLabel's
 * text directly.
 */
using UnityEngine;

/// <summary>
/// 图片消息框
/// </summary>
public class UIImageMessageBox : MonoBehaviour
{
    public GameObject CallbackGO;
    public UISprite SpriteTitle;
    public UISprite SpriteContent;
    public UILabel m_MessageLabel;

    public string Message
    {
        get { return m_MessageLabel.text; }
        set { m_MessageLabel.text = value; }
    }
}
