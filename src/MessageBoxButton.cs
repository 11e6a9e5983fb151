/*
 * On click, calls m_OnOK when one is set, then destroys the m_Box object.
 */
using UnityEngine;

/// <summary>
/// 消息框的按钮：点击时回调并关闭消息框
/// </summary>
public class MessageBoxButton : MonoBehaviour
{
    public GameObject m_Box;
    public MessageBox.OnOK m_OnOK;

    void OnClick()
    {
        if (m_OnOK != null)
        {
            m_OnOK();
        }
        Destroy(m_Box);
    }
}
