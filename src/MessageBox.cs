/*
 * Loads a prefab from Resources and adds an instance under parent. It fills the instance's Text
 * label and its Button's Label, then gives onOK to the MessageBoxButton on Button, which calls it
 * when clicked.
 */
using UnityEngine;

/// <summary>
/// 消息框：预制里有 Text 文字和 Button 按钮(其下 Label 为按钮文字)
/// </summary>
public class MessageBox
{
    public delegate void OnOK();

    public void ShowSingleBtn(string prefabPath, string text, GameObject parent, OnOK onOK, string btnText)
    {
        GameObject prefab = (GameObject)Resources.Load(prefabPath, typeof(GameObject));
        GameObject go = NGUITools.AddChild(parent, prefab);
        go.transform.Find("Text").GetComponent<UILabel>().text = text;
        Transform button = go.transform.Find("Button");
        button.Find("Label").GetComponent<UILabel>().text = btnText;
        button.GetComponent<MessageBoxButton>().m_OnOK = onOK;
    }
}
