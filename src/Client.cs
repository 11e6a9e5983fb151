/*
 * Holds the client's shared state in static fields (role, connection, managers, inventory) and
 * routes each server frame to a handler by opcode. Init loads resource versions and connects.
 * Update must then be called repeatedly, because it reads frames from CNetWork, parses their
 * protobuf bodies and updates the shared state. Handlers change state before raising the matching
 * delegate, so subscribers such as BattleUI see the new values, and delegates left null are
 * skipped.
 */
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
    /// <summary>
    /// OnLogin replaces this object outright, so a reference kept from before login no longer
    /// follows the current role.
    /// </summary>
    public static PBRole ClientRole = new PBRole();
    public static CNetWork NetWork = new CNetWork();
    public static GodWeaponManager GodWeaponMgr = new GodWeaponManager();
    public static GWBattleManager GWBattleMgr = new GWBattleManager();
    public static CInventory Inventory = new CInventory();
    public static BattleManager BattleMgr = new BattleManager();
    /// <summary>
    /// These are built when the class is first used, so the data sheets such as Activity are read
    /// at that point.
    /// </summary>
    public static ActivityManager ActivityMgr = new ActivityManager();

    /// <summary>
    /// Set only by AsyncLoadLevel and DoEnterHall; until then it holds E_CS_GameHall, the enum's
    /// first value.
    /// </summary>
    private EClientState m_State;
    public EClientState State
    {
        get { return m_State; }
    }

    public bool bShowPopGmBtn = false;

    public delegate void OnPopGmBtn();
    public OnPopGmBtn PopGmBtn;

    public delegate void OnHangOfflineAction(int sceneid, int totalcount, int actioncount, int interval, int lefttime, List<PBHangAward> awards, List<PBMonsterCount> monsters);
    /// <summary>
    /// Gets the offline hang report fields in message order; AutoFightControl.HandleOfflineAction
    /// has a matching signature.
    /// </summary>
    public OnHangOfflineAction HangOfflineAction;

    public delegate void OnBindSuccess();
    public OnBindSuccess BindSuccess;

    public delegate void OnChangePwdSuccess();
    public OnChangePwdSuccess ChangePwdSuccess;

    public delegate void OnExpLevelChanged(bool isLevelUp);
    public OnExpLevelChanged ExpLevelChanged;

    public delegate void OnItemCreated(CItem item);
    public OnItemCreated ItemCreated;

    public delegate void OnItemSet(CItem item, int src_slot);
    public OnItemSet ItemSet;

    public delegate void OnItemDeleted(CItem item, int slot);
    public OnItemDeleted ItemDeleted;

    public delegate void OnBattleStarAward(int battleId);
    public OnBattleStarAward BattleStarAward;

    public delegate void OnKakaoInvite(KakaoInviteData data);
    public OnKakaoInvite KakaoInviteInit;
    public OnKakaoInvite KakaoInviteAward;

    private delegate void NetHandler(byte[] body);
    /// <summary>
    /// Maps S2C opcodes to their parsing handlers and is filled once in the constructor.
    /// </summary>
    private Dictionary<int, NetHandler> m_Handlers = new Dictionary<int, NetHandler>();

    public Client()
    {
        m_Handlers[NetOpcodes_S2CEnum.S2C_BIND_DEVICE_PASSPORT] = OnBindDevicePassport;
        m_Handlers[NetOpcodes_S2CEnum.S2C_CHANGE_PWD] = OnChangePwd;
        m_Handlers[NetOpcodes_S2CEnum.S2C_HANG_OFFLINE_ACTION] = OnHangOffline;
        m_Handlers[NetOpcodes_S2CEnum.S2C_LOGIN] = OnLogin;
        m_Handlers[NetOpcodes_S2CEnum.S2C_GM_POP] = OnGmPop;
        m_Handlers[NetOpcodes_S2CEnum.S2C_ROLE_LEVEL] = OnRoleLevel;
        m_Handlers[NetOpcodes_S2CEnum.S2C_GODWEAPON_LIST] = OnGodWeaponList;
        m_Handlers[NetOpcodes_S2CEnum.S2C_GODWEAPON_UPDATE] = OnGodWeaponUpdate;
        m_Handlers[NetOpcodes_S2CEnum.S2C_GODWEAPON_DELETE] = OnGodWeaponDelete;
        m_Handlers[NetOpcodes_S2CEnum.S2C_ITEM_CREATED] = OnItemCreate;
        m_Handlers[NetOpcodes_S2CEnum.S2C_ITEM_SET] = OnItemMove;
        m_Handlers[NetOpcodes_S2CEnum.S2C_ITEM_DELETED] = OnItemDelete;
        m_Handlers[NetOpcodes_S2CEnum.S2C_SCENE_BATTLE_AWARD] = OnSceneBattleAward;
        m_Handlers[NetOpcodes_S2CEnum.S2C_SNS_INIT] = OnSnsInit;
        m_Handlers[NetOpcodes_S2CEnum.S2C_SNS_AWARD] = OnSnsAward;
    }

    /// <summary>
    /// 启动：资源版本过滤，连接游戏服务器，建立与平台SDK的通信
    /// </summary>
    public void Init()
    {
        RFVersionManager.SharedInstance().ReadLocalVersionData();
        TextAsset versions = (TextAsset)Resources.Load("Data/ResourceVersion", typeof(TextAsset));
        RFVersionManager.SharedInstance().InitVersionDatas(versions.text);
        // Uses GameDefine's address and port as they are when Init runs, so they must be set
        // beforehand.
        NetWork.Connect(GameDefine.ServerIP, GameDefine.ServerPort);
        PlatformSdkMessageController.SharedInstance();
        Singleton<PlatformCall>.Instance.Call("U3dInit");
    }

    /// <summary>
    /// 取出服务器发来的消息，交给各自的处理
    /// </summary>
    public void Update()
    {
        // Receive returns only whole frames that have already arrived, so this never waits;
        // handlers run on the caller's thread in arrival order.
        foreach (KeyValuePair<int, byte[]> frame in NetWork.Receive())
        {
            NetHandler handler;
            if (m_Handlers.TryGetValue(frame.Key, out handler))
            {
                handler(frame.Value);
            }
            else
            {
                // An unknown opcode is logged and skipped, and the remaining frames of the batch
                // are still handled.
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
        // A nonzero result becomes the text ID of the error shown at screen centre; 0 means
        // success and raises BindSuccess.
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
        // Same rule as the bind reply: a nonzero result shows the text with that ID, and 0 raises
        // ChangePwdSuccess.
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

    /// <summary>
    /// 登录（注册或快速登录）的回应：角色、已开启的战役、最后打的战役
    /// </summary>
    void OnLogin(byte[] body)
    {
        S2CLogin msg = Parse<S2CLogin>(body);
        // The role object and the opened battle list are replaced by the reply's own objects, not
        // copied into.
        ClientRole = msg.role;
        BattleMgr.OpenedBattles = msg.opened_battles;
        BattleMgr.LastBattle = msg.last_battle;
    }

    void OnGmPop(byte[] body)
    {
        // The body is not read; the opcode alone triggers PopGmBtn.
        if (PopGmBtn != null)
        {
            PopGmBtn();
        }
    }

    void OnRoleLevel(byte[] body)
    {
        S2CRoleLevel msg = Parse<S2CRoleLevel>(body);
        // The old level is kept so subscribers learn the direction: 15 to 25 passes true, while 25
        // to 20 or an unchanged level passes false.
        int oldLevel = ClientRole.level;
        ClientRole.level = msg.level;
        if (ExpLevelChanged != null)
        {
            ExpLevelChanged(msg.level > oldLevel);
        }
    }

    void OnGodWeaponList(byte[] body)
    {
        S2CGodWeaponList msg = Parse<S2CGodWeaponList>(body);
        // A full list resets both the weapon manager and the weapon battle manager from the same
        // message.
        GodWeaponMgr.init(msg);
        GWBattleMgr.Init(msg);
    }

    void OnGodWeaponUpdate(byte[] body)
    {
        GodWeaponMgr.AddGodWeapon(Parse<S2CGodWeapon>(body));
    }

    void OnGodWeaponDelete(byte[] body)
    {
        GodWeaponMgr.RemoveGodWeapon(Parse<S2CGodWeapon>(body));
    }

    void OnItemCreate(byte[] body)
    {
        S2CItemCreated msg = Parse<S2CItemCreated>(body);
        // The inventory is updated first, then ItemCreated receives the new item.
        CItem item = Inventory.CreateItem(msg.slot, msg.item_id);
        if (ItemCreated != null)
        {
            ItemCreated(item);
        }
    }

    void OnItemMove(byte[] body)
    {
        S2CItemSet msg = Parse<S2CItemSet>(body);
        // Moving from an empty slot returns null and raises no ItemSet; the event gets the source
        // slot because the item already holds its new one.
        CItem item = Inventory.SetItem(msg.src_slot, msg.slot);
        if (item != null && ItemSet != null)
        {
            ItemSet(item, msg.src_slot);
        }
    }

    void OnItemDelete(byte[] body)
    {
        S2CItemDeleted msg = Parse<S2CItemDeleted>(body);
        // As with moves, deleting from an empty slot raises nothing.
        CItem item = Inventory.DeleteItem(msg.slot);
        if (item != null && ItemDeleted != null)
        {
            ItemDeleted(item, msg.slot);
        }
    }

    /// <summary>
    /// 战役星级奖励已领取：记入角色的领取记录
    /// </summary>
    void OnSceneBattleAward(byte[] body)
    {
        S2CSceneBattleAward msg = Parse<S2CSceneBattleAward>(body);
        // battle_award grows as a comma-joined list of claimed battle IDs: claiming 7 after ",4"
        // gives ",4,7".
        ClientRole.battle_award += "," + msg.battle_id;
        if (BattleStarAward != null)
        {
            BattleStarAward(msg.battle_id);
        }
    }

    static KakaoInviteData ToInviteData(S2CSnsInvite msg)
    {
        KakaoInviteData data = new KakaoInviteData();
        data.curInviteCount = msg.cur_invite_count;
        data.nextAwardCount = msg.next_award_count;
        data.nextAwardItemID = msg.next_award_item_id;
        data.nextAwardItemCount = msg.next_award_item_count;
        data.sendedUserIDList.AddRange(msg.sended_user_ids);
        return data;
    }

    void OnSnsInit(byte[] body)
    {
        if (KakaoInviteInit != null)
        {
            // Both invite replies share one message type and one conversion; only the delegate
            // that receives the data differs.
            KakaoInviteInit(ToInviteData(Parse<S2CSnsInvite>(body)));
        }
    }

    void OnSnsAward(byte[] body)
    {
        if (KakaoInviteAward != null)
        {
            KakaoInviteAward(ToInviteData(Parse<S2CSnsInvite>(body)));
        }
    }

    public void QuitGame()
    {
        Application.Quit();
    }

    public void AsyncLoadLevel(string scene, EClientState state)
    {
        // The state changes before the load starts, so State already reports the target while the
        // scene loads.
        m_State = state;
        Application.LoadLevelAsync(scene);
    }

    /// <summary>
    /// 显示或隐藏 MainUIPanel 下该名字的界面
    /// </summary>
    public static void DoUINodeShow(string name, bool show)
    {
        GameObject panel = GameObject.Find("MainUIPanel");
        // Only a direct child of MainUIPanel is found; a missing panel or child leaves everything
        // unchanged.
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
        // The text is always logged, even when no object named TishiCentre exists.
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
        // Reaches the singleton's private field from a static method; this and AsyncLoadLevel are
        // the only places that set the state.
        Singleton<Client>.Instance.m_State = EClientState.E_CS_GameHall;
    }

    public static long GetServerTimeMills()
    {
        // Reads the local UTC clock as milliseconds since 1970, not a time sent by the server.
        return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
    }
}
