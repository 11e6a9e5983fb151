using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using net_protocol;

/// <summary>
/// 客户端：角色、网络、状态，以及服务器消息的分发
/// </summary>
public class Client
{
    public static PBRole ClientRole = new PBRole();
    public static CNetWork NetWork = new CNetWork();
    public static BattleManager BattleMgr = new BattleManager();
    public static ActivityManager ActivityMgr = new ActivityManager();

    private EClientState m_State;
    public EClientState State
    {
        get { return m_State; }
    }

    public bool bShowPopGmBtn = false;

    public delegate void OnPopGmBtn();
    public OnPopGmBtn PopGmBtn;

    public delegate void OnHangOfflineAction(int sceneid, int totalcount, int actioncount, int interval, int lefttime, List<PBHangAward> awards, List<PBMonsterCount> monsters);
    public OnHangOfflineAction HangOfflineAction;

    public delegate void OnBindSuccess();
    public OnBindSuccess BindSuccess;

    public delegate void OnChangePwdSuccess();
    public OnChangePwdSuccess ChangePwdSuccess;

    public delegate void OnBattleStarAward(int battleId);
    public OnBattleStarAward BattleStarAward;

    private delegate void NetHandler(byte[] body);
    private Dictionary<int, NetHandler> m_Handlers = new Dictionary<int, NetHandler>();

    public Client()
    {
        m_Handlers[NetOpcodes_S2CEnum.S2C_BIND_DEVICE_PASSPORT] = OnBindDevicePassport;
        m_Handlers[NetOpcodes_S2CEnum.S2C_CHANGE_PWD] = OnChangePwd;
        m_Handlers[NetOpcodes_S2CEnum.S2C_HANG_OFFLINE_ACTION] = OnHangOffline;
        m_Handlers[NetOpcodes_S2CEnum.S2C_GM_POP] = OnGmPop;
        m_Handlers[NetOpcodes_S2CEnum.S2C_SCENE_BATTLE_AWARD] = OnSceneBattleAward;
    }

    /// <summary>
    /// 启动：连接游戏服务器
    /// </summary>
    public void Init()
    {
        NetWork.Connect(GameDefine.ServerIP, GameDefine.ServerPort);
    }

    /// <summary>
    /// 取出服务器发来的消息，交给各自的处理
    /// </summary>
    public void Update()
    {
        foreach (KeyValuePair<int, byte[]> frame in NetWork.Receive())
        {
            NetHandler handler;
            if (m_Handlers.TryGetValue(frame.Key, out handler))
            {
                handler(frame.Value);
            }
            else
            {
                Debug.Log("No handler for message " + frame.Key);
            }
        }
    }

    private static T Parse<T>(byte[] body)
    {
        return ProtoBuf.Serializer.Deserialize<T>(new MemoryStream(body));
    }

    void OnBindDevicePassport(byte[] body)
    {
        S2CResult msg = Parse<S2CResult>(body);
        if (msg.result != 0)
        {
            DoTishiCentre(0, CDataMgr.GetText(msg.result));
        }
        else if (BindSuccess != null)
        {
            BindSuccess();
        }
    }

    void OnChangePwd(byte[] body)
    {
        S2CResult msg = Parse<S2CResult>(body);
        if (msg.result != 0)
        {
            DoTishiCentre(0, CDataMgr.GetText(msg.result));
        }
        else if (ChangePwdSuccess != null)
        {
            ChangePwdSuccess();
        }
    }

    void OnHangOffline(byte[] body)
    {
        S2CHangOfflineAction msg = Parse<S2CHangOfflineAction>(body);
        if (HangOfflineAction != null)
        {
            HangOfflineAction(msg.scene_id, msg.total_count, msg.action_count, msg.interval, msg.left_time, msg.awards, msg.monsters);
        }
    }

    void OnGmPop(byte[] body)
    {
        if (PopGmBtn != null)
        {
            PopGmBtn();
        }
    }

    /// <summary>
    /// 战役星级奖励已领取：记入角色的领取记录
    /// </summary>
    void OnSceneBattleAward(byte[] body)
    {
        S2CSceneBattleAward msg = Parse<S2CSceneBattleAward>(body);
        ClientRole.battle_award += "," + msg.battle_id;
        if (BattleStarAward != null)
        {
            BattleStarAward(msg.battle_id);
        }
    }

    public void QuitGame()
    {
        Application.Quit();
    }

    public void AsyncLoadLevel(string scene, EClientState state)
    {
        m_State = state;
        Application.LoadLevelAsync(scene);
    }

    /// <summary>
    /// 显示或隐藏 MainUIPanel 下该名字的界面
    /// </summary>
    public static void DoUINodeShow(string name, bool show)
    {
        GameObject panel = GameObject.Find("MainUIPanel");
        Transform node = panel != null ? panel.transform.Find(name) : null;
        if (node != null)
        {
            node.gameObject.SetActiveRecursively(show);
        }
    }

    /// <summary>
    /// 屏幕中间的提示，场景里有 TishiCentre 文字时显示在上面
    /// </summary>
    public static void DoTishiCentre(int type, string text, float time = 0)
    {
        Debug.Log("Tishi: " + text);
        GameObject tip = GameObject.Find("TishiCentre");
        if (tip != null)
        {
            tip.GetComponent<UILabel>().text = text;
        }
    }

    public static void ShowSystemText(EClientText id)
    {
        DoTishiCentre(0, CDataMgr.GetText(id));
    }

    /// <summary>
    /// 游戏大厅数据加载完毕
    /// </summary>
    public static void DoEnterHall()
    {
        Singleton<Client>.Instance.m_State = EClientState.E_CS_GameHall;
    }

    public static long GetServerTimeMills()
    {
        return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
    }
}
