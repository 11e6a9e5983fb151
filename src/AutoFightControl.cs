/*
 * Formats an offline hang report into five labels: the scene, progress as a count, the remaining
 * time, and one line per award and per monster.
 */
using UnityEngine;
using System.Collections.Generic;
using net_protocol;

/// <summary>
/// 挂机面板：显示离线挂机的结果
/// </summary>
public class AutoFightControl : MonoBehaviour
{
    public UILabel m_SceneLabel;
    public UILabel m_CountLabel;
    public UILabel m_LeftTimeLabel;
    public UILabel m_AwardLabel;
    public UILabel m_MonsterLabel;

    public void HandleOfflineAction(int sceneid, int totalcount, int actioncount, int interval, int lefttime, List<PBHangAward> awards, List<PBMonsterCount> monsters)
    {
        m_SceneLabel.text = sceneid.ToString();
        // Shows actions done over the total, e.g. 3 of 10 as "3/10"; interval is not displayed.
        m_CountLabel.text = string.Format("{0}/{1}", actioncount, totalcount);
        // lefttime is split as seconds into minutes and seconds: 125 becomes "02:05", and minutes
        // above 99 print with more digits.
        m_LeftTimeLabel.text = string.Format("{0:D2}:{1:D2}", lefttime / 60, lefttime % 60);
        List<string> lines = new List<string>();
        foreach (PBHangAward award in awards)
        {
            lines.Add(string.Format("{0} x{1}", award.item_id, award.item_count));
        }
        m_AwardLabel.text = string.Join("\n", lines.ToArray());
        // The same list is emptied and reused for the monster lines.
        lines.Clear();
        foreach (PBMonsterCount monster in monsters)
        {
            lines.Add(string.Format("{0} x{1}", monster.monster_id, monster.count));
        }
        m_MonsterLabel.text = string.Join("\n", lines.ToArray());
    }
}
