using UnityEngine;

/// <summary>
/// LKUITableView 的一行，隐藏后可被重用
/// </summary>
public class LKUITableViewCell : MonoBehaviour
{
}
