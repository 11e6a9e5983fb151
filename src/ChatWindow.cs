using UnityEngine;

/// <summary>
/// 大厅聊天窗口
/// </summary>
public class ChatWindow : MonoBehaviour
{
}
