/*
 * One activity panel cell: Init shows the activity's icon and Clear empties it. Clicking a filled
 * cell makes the enclosing ActivityUI select it and then sends that UI OnSelectItemCell.
 */
using UnityEngine;

/// <summary>
/// 活动面板上的一格：活动的图标和选中标记
/// </summary>
public class ActivityItemCell : MonoBehaviour
{
    public UISprite m_Icon;
    public GameObject m_SelectMark;
    public Activity AC = null;

    public void Init(Activity ac)
    {
        AC = ac;
        // Activity ID 3 gives the sprite name "activity_3".
        m_Icon.spriteName = "activity_" + ac.ID;
    }

    public void Clear()
    {
        AC = null;
        m_Icon.spriteName = string.Empty;
    }

    public void Select(bool selected)
    {
        m_SelectMark.SetActiveRecursively(selected);
    }

    // 点击有活动的格子：成为面板选中的格子
    void OnClick()
    {
        // Cells that are empty, before Init or after Clear, ignore clicks.
        if (AC == null)
        {
            return;
        }
        ActivityUI ui = NGUITools.FindInParents<ActivityUI>(gameObject);
        ui.SetSelectItemCell(this);
        ui.SendMessage("OnSelectItemCell", this);
    }
}
