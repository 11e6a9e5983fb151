/*
 * Turning to a page records it and sets a turning flag. Each Update then moves this object along x
 * by speed times the frame time until its x is the negative of that page's local x, which puts the
 * page at the parent's origin. An immediate turn passes an unlimited step, so it lands in the same
 * call. On landing, OnTurnStop is sent with the page index.
 */
using UnityEngine;

/// <summary>
/// 翻页：pages 是它下面横排的页，翻到一页时移动自己让该页在视野中，停下后给 eventReceiver 发 OnTurnStop(page)
/// </summary>
public class UIPageController : MonoBehaviour
{
    public GameObject[] pages = new GameObject[0];
    public GameObject eventReceiver;
    public float speed = 4000f;     //翻页时每秒移动的距离

    private int m_LastPage = 0;
    private bool m_Turning = false;

    public int GetLastPage()
    {
        return m_LastPage;
    }

    void OnTurnToPage(int page)
    {
        TurnTo(page, false);
    }

    public void SimulatorOnClickTurnPageImmediately(int page)
    {
        TurnTo(page, true);
    }

    public void SimulatorOnClickTurnPageWithoutButton(int page)
    {
        TurnTo(page, false);
    }

    // 范围外的页不翻
    void TurnTo(int page, bool immediately)
    {
        if (page < 0 || page >= pages.Length)
        {
            return;
        }
        m_LastPage = page;
        m_Turning = true;
        if (immediately)
        {
            Move(float.MaxValue);
        }
    }

    void Update()
    {
        if (m_Turning)
        {
            Move(speed * Time.deltaTime);
        }
    }

    void Move(float step)
    {
        Vector3 pos = transform.localPosition;
        // Page at x 640 with this object at x 0: left is -640, so x falls by the step each frame
        // until it reaches -640.
        float left = -pages[m_LastPage].transform.localPosition.x - pos.x;
        if (Mathf.Abs(left) <= step)
        {
            pos.x += left;
            m_Turning = false;
        }
        else
        {
            pos.x += left > 0 ? step : -step;
        }
        transform.localPosition = pos;
        if (!m_Turning && eventReceiver != null)
        {
            eventReceiver.SendMessage("OnTurnStop", m_LastPage, SendMessageOptions.DontRequireReceiver);
        }
    }
}
