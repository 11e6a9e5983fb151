/*
 * Checks the client's account, password, offline-hang, GM and stage-entry flows against the test
 * server. Each test builds the UI objects a scene would hold and sends the button message by name.
 * It then reads the request the server got with Helpers.Request, or pumps frames until the
 * server's answer shows in the UI. m_Tip is the tip label where refusals and successes print their
 * text. Account builds the account panel inactive, repeats the password in the confirm field and
 * gives the close button a ClickCounter so a close can be counted.
 */
using System.Collections.Generic;
using net_protocol;
using UnityEngine;
using Xunit;

public class ClientTests
{
    GameServer m_Server;
    UILabel m_Tip;

    public ClientTests()
    {
        EngineHost.Reset();
        m_Server = Helpers.Server;
        m_Tip = Helpers.Tip();
    }

    AccountUIController Account(string account, string pwd)
    {
        GameObject go = new GameObject("AccountUI");
        go.active = false;
        AccountUIController ui = go.AddComponent<AccountUIController>();
        ui.account = Helpers.Label("account", account);
        ui.pwd = Helpers.Label("pwd", pwd);
        ui.pwd_again = Helpers.Label("pwd_again", pwd);
        ui.CloseBtn = new GameObject("CloseBtn");
        ui.CloseBtn.AddComponent<ClickCounter>();
        // The object is activated last so the controller starts with every label in place.
        go.active = true;
        return ui;
    }

    [Fact]
    public void AccountSendsCreateUserWithTheHashedPasswordAndTakesTheRoleTheServerAnswers()
    {
        // Platform type 0 is the value the request's type field carries.
        GameDefine.PingTaiType = 0;
        m_Server.Login.role.level = 9;
        PBRole before = Client.ClientRole;
        Account("Player_1", "secret1").SendMessage("OnDoAccount");

        C2SCreateUser msg = Helpers.Request<C2SCreateUser>(NetOpcodes_C2SEnum.C2S_CREATE_USER);
        Assert.Equal("Player_1", msg.account);
        // The password arrives as this fixed hash, not as the typed text.
        Assert.Equal("63a6f6885393a1841c8838347f4e96b4", msg.password);
        Assert.Equal(0, msg.type);
        // The server answers with the player's role.
        Assert.True(Helpers.Pump(() => Client.ClientRole != before));
        // Level 9 was set on the server's role before the call, so it shows the role came from the
        // answer.
        Assert.Equal(9, Client.ClientRole.level);
    }

    [Fact]
    public void AccountRefusesAShortAccountAndANoConnection()
    {
        AccountUIController ui = Account("abc", "secret1");
        // "abc" is too short, so only a tip shows and no request is sent within the 200 wait.
        ui.SendMessage("OnDoAccount");
        Assert.Equal(CDataMgr.GetText(-100019), m_Tip.text);
        Assert.Null(m_Server.WaitRequest(NetOpcodes_C2SEnum.C2S_CREATE_USER, 200));

        // With the network closed, the same call stops at the connection check.
        Client.NetWork.Close();
        ui.SendMessage("OnDoAccount");
        Assert.Equal("Not connected to the server.", m_Tip.text);
    }

    [Fact]
    public void BindSendsItsRequestAndTheServersSuccessClosesThePanel()
    {
        AccountUIController ui = Account("Player_1", "secret1");
        ui.SendMessage("OnBindAccount");

        C2SBindDevicePassport msg = Helpers.Request<C2SBindDevicePassport>(NetOpcodes_C2SEnum.C2S_BIND_DEVICE_PASSPORT);
        Assert.Equal("Player_1", msg.account);
        // The server's success clicks the close button once and prints text 41.
        Assert.True(Helpers.Pump(() => ui.CloseBtn.GetComponent<ClickCounter>().clicks == 1));
        Assert.Equal(CDataMgr.GetText(EClientText.E_CT_41), m_Tip.text);
    }

    [Fact]
    public void PasswordChangeChecksTheNewPasswordsThenSendsBothHashes()
    {
        GameObject panel = new GameObject("MainUIPanel");
        GameObject passwordUI = new GameObject("PasswordUI");
        // The panel sits under an object named MainUIPanel, as it would in the scene.
        passwordUI.transform.parent = panel.transform;
        ModifyPwdUI ui = passwordUI.AddComponent<ModifyPwdUI>();
        ui.oldPwd = Helpers.Label("old", "secret1");
        ui.newPwd = Helpers.Label("new", "secret2");
        ui.newPwdAgain = Helpers.Label("again", "secret3");
        Singleton<CClientConfig>.Instance.UserId = 7;
        Singleton<CClientConfig>.Instance.UserName = "Player_1";
        // One frame lets the panel start before the first message.
        EngineHost.RunFrame(0.02f);

        // "secret2" and "secret3" differ, so tip -100010 shows and nothing is sent.
        ui.SendMessage("OnModifyPwd");
        Assert.Equal(CDataMgr.GetText(-100010), m_Tip.text);

        ui.newPwdAgain.text = "secret2";
        ui.SendMessage("OnModifyPwd");
        C2SChangePwd msg = Helpers.Request<C2SChangePwd>(NetOpcodes_C2SEnum.C2S_CHANGE_PWD);
        // Each hash covers the lower-cased user name, a space and the password: "Player_1" with
        // "secret1" hashes "player_1 secret1".
        Assert.Equal(MD5.Encrypt("player_1 secret1"), msg.old_password);
        Assert.Equal(MD5.Encrypt("player_1 secret2"), msg.new_password);
        Assert.Equal(7, msg.user_id);
        // The server's answer hides the panel and shows text 3056.
        Assert.True(Helpers.Pump(() => !passwordUI.active));
        Assert.Equal(CDataMgr.GetText(EClientText.E_CT_3056), m_Tip.text);
    }

    [Fact]
    public void PushedOfflineHangResultAndGmMessageShowTheirPanels()
    {
        GameObject panel = new GameObject("MainUIPanel");
        GameObject gmUI = new GameObject("GMrelationUI");
        gmUI.transform.parent = panel.transform;
        gmUI.active = false;
        GameObject autoFight = new GameObject("AutoFight");
        AutoFightControl fight = autoFight.AddComponent<AutoFightControl>();
        fight.m_SceneLabel = Helpers.Label("scene", string.Empty, autoFight);
        fight.m_CountLabel = Helpers.Label("count", string.Empty, autoFight);
        fight.m_LeftTimeLabel = Helpers.Label("left", string.Empty, autoFight);
        fight.m_AwardLabel = Helpers.Label("award", string.Empty, autoFight);
        fight.m_MonsterLabel = Helpers.Label("monster", string.Empty, autoFight);
        // The fight panel starts hidden with all its labels, and the pushed result shows it.
        autoFight.SetActiveRecursively(false);
        GameObject go = new GameObject("Hall");
        go.active = false;
        HandleOfflineHangAction hang = go.AddComponent<HandleOfflineHangAction>();
        hang.m_AutoFight = autoFight;
        hang.PopGmBtn = new GameObject("PopGmBtn");
        go.active = true;
        // The GM button hides when the hall starts.
        Assert.False(hang.PopGmBtn.active);

        S2CHangOfflineAction result = new S2CHangOfflineAction { scene_id = 12, total_count = 30, action_count = 18, left_time = 125 };
        result.awards.Add(new PBHangAward { item_id = 501, item_count = 3 });
        result.monsters.Add(new PBMonsterCount { monster_id = 9, count = 40 });
        m_Server.Push(NetOpcodes_S2CEnum.S2C_HANG_OFFLINE_ACTION, result);
        Assert.True(Helpers.Pump(() => autoFight.active));
        Assert.Equal("12", fight.m_SceneLabel.text);
        Assert.Equal("18/30", fight.m_CountLabel.text);
        // 125 seconds left shows as 2 minutes 5 seconds, "02:05", and the counts show as done over
        // total, 18/30.
        Assert.Equal("02:05", fight.m_LeftTimeLabel.text);
        Assert.Equal("501 x3", fight.m_AwardLabel.text);
        Assert.Equal("9 x40", fight.m_MonsterLabel.text);

        // The GM push has no body; it only shows the button.
        m_Server.Push(NetOpcodes_S2CEnum.S2C_GM_POP, null);
        Assert.True(Helpers.Pump(() => hang.PopGmBtn.active));
        go.SendMessage("OnPopGmBtn");
        // The click opens the GM panel under MainUIPanel and hides the button again.
        Assert.True(gmUI.active);
        Assert.False(hang.PopGmBtn.active);
    }

    [Fact]
    public void EachStageEntrySetsItsFieldsAndLoadsThePvpSceneWithItsState()
    {
        SceneAttibute scene = new SceneAttibute();
        Client client = Singleton<Client>.Instance;

        scene.EnterPveMoreGame(3, 12);
        // Each entry is checked by its field values and the client state it sets; multi-player PVE
        // takes room 3 and scene 12.
        Assert.Equal(new int[] { 1, 12, 3 }, new int[] { scene.Type, scene.ID, scene.RoomId });
        Assert.Equal(EClientState.E_CS_PVEMulity, client.State);
        Assert.Equal("PVPScene", Application.loadedLevelName);

        // God power sets Type 0 with PveOne_Type 1, while the monster attack below sets Type 0
        // with PveOne_Type 0.
        scene.EnterGodPowerScene(16);
        Assert.Equal(new int[] { 0, 1, 16 }, new int[] { scene.Type, scene.PveOne_Type, scene.ID });
        Assert.Equal(EClientState.E_CS_PVEOne, client.State);

        scene.EnterPveTower(14);
        // The tower sets room 0 even after the room 3 above.
        Assert.Equal(new int[] { 1, 14, 0 }, new int[] { scene.Type, scene.ID, scene.RoomId });
        Assert.Equal(EClientState.E_CS_Tower, client.State);

        scene.EnterMonsterAttack(15);
        Assert.Equal(new int[] { 0, 0, 15, 0 }, new int[] { scene.Type, scene.PveOne_Type, scene.ID, scene.RoomId });
        Assert.Equal(EClientState.E_CS_Activity, client.State);

        // Enter, called after the monster attack, sets the one-player state rather than the
        // activity one.
        scene.Enter();
        Assert.Equal(EClientState.E_CS_PVEOne, client.State);
    }
}
