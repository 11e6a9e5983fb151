/*
 * One page of the battle map. It shows its battle's reward box as claimed or claimable from the
 * map's award record, and on a click asks the server for the award. When the server confirms, it
 * forwards GetedStarAward to the map. It listens to Client.BattleStarAward only while enabled.
 */
using net_protocol;
using UnityEngine;

/// <summary>
/// 战役地图的一页：显示它的战役和星级奖励宝箱
/// </summary>
public class BattleUI : MonoBehaviour
{
    public int m_BattleID = -1;
    public GameBattleMap m_GameBattleMap;
    public UISprite StarAwardBox;

    void OnEnable()
    {
        Singleton<Client>.Instance.BattleStarAward += OnBattleStarAward;
        ShowStarAward();
    }

    // 第一次绑定在地图读出奖励之前，下一帧再显示一次
    void Start()
    {
        ShowStarAward();
    }

    void OnDisable()
    {
        Singleton<Client>.Instance.BattleStarAward -= OnBattleStarAward;
    }

    void ShowStarAward()
    {
        if (m_GameBattleMap != null)
        {
            // A true read means the award was already taken, so "goodbox_no" is shown; otherwise
            // "goodbox".
            StarAwardBox.spriteName = m_GameBattleMap.ReadClientRoleBattleAwardInfo(m_BattleID) ? "goodbox_no" : "goodbox";
        }
    }

    /// <summary>
    /// 点击宝箱：未领过时向服务器领取
    /// </summary>
    void OnStarAwardBox()
    {
        if (m_GameBattleMap != null && !m_GameBattleMap.ReadClientRoleBattleAwardInfo(m_BattleID))
        {
            // Only sends the request; the role's award record and the box change when Client's
            // OnSceneBattleAward raises BattleStarAward.
            Client.NetWork.SendNetMessage(NetOpcodes_C2SEnum.C2S_SCENE_BATTLE_AWARD, new C2SSceneBattleAward { battle_id = m_BattleID });
        }
    }

    void OnBattleStarAward(int battleId)
    {
        // Every enabled page hears every award, so each one filters on its own battle ID.
        if (battleId == m_BattleID && m_GameBattleMap != null)
        {
            m_GameBattleMap.SendMessage("GetedStarAward", battleId);
        }
    }
}
