/*
 * Setting refreshNow makes the next Update show enabled buttons, hide the rest, and line the shown
 * ones up along x at btn_space steps, each keeping its own y and z. Entries with no button are
 * skipped and take no slot.
 */
using UnityEngine;

/// <summary>
/// 主功能栏：refreshNow 时只显示开启的按钮，并按顺序重新排列
/// </summary>
public class MainFunctionButtonController : MonoBehaviour
{
    public MainButtonObject[] btn_objects = new MainButtonObject[0];
    public float btn_space = 100f;
    public bool refreshNow = false;

    void Update()
    {
        if (!refreshNow)
        {
            return;
        }
        // Cleared first, so one request lays the buttons out once.
        refreshNow = false;
        int shown = 0;
        foreach (MainButtonObject btnObject in btn_objects)
        {
            if (btnObject.btn == null)
            {
                continue;
            }
            btnObject.btn.SetActiveRecursively(btnObject.enable);
            if (btnObject.enable)
            {
                Vector3 pos = btnObject.btn.transform.localPosition;
                // The third shown button with btn_space 100 goes to x = 200.
                btnObject.btn.transform.localPosition = new Vector3(shown * btn_space, pos.y, pos.z);
                ++shown;
            }
        }
    }
}
