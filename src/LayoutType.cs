/// <summary>
/// 界面对齐方式，可组合；0 为居中
/// </summary>
[System.Flags]
public enum LayoutType
{
    Layout_top = 1,
    Layout_left = 2,
    Layout_right = 4,
    Layout_bottom = 8,
}
