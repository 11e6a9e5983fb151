/*
 * Tests the platform SDK bridge: start-up calls, the Facebook invite, listener dispatch, Kakao
 * Story posting, the Kakao friend panel and the main bar. AndroidJavaObject.calls records each
 * bridge call in order. Console output goes into m_Log, where calls with no handler show up as
 * "has no ..." lines, and Dispose restores the console. Each constructor resets the engine host,
 * takes the shared server, finds or makes the centre tip label and clears the recorded calls. SDK
 * replies are simulated by sending messages to the SDK message object.
 */
using System.Collections.Generic;
using System.IO;
using net_protocol;
using UnityEngine;
using Xunit;

public class PlatformTests : System.IDisposable
{
    GameServer m_Server;
    UILabel m_Tip;
    /// <summary>
    /// The original writer is kept so Dispose can restore the console after each test.
    /// </summary>
    TextWriter m_Console = System.Console.Out;
    // What the program logs: PlatformCall logs each call that PlatformState has no method for.
    StringWriter m_Log = new StringWriter();

    public PlatformTests()
    {
        EngineHost.Reset();
        m_Server = Helpers.Server;
        m_Tip = Helpers.Tip();
        // Calls from earlier tests or from the client's own start-up are cleared, so each
        // assertion sees only this test's calls.
        AndroidJavaObject.calls.Clear();
        System.Console.SetOut(m_Log);
    }

    public void Dispose()
    {
        System.Console.SetOut(m_Console);
    }

    static GameObject Sdk()
    {
        return PlatformSdkMessageController.SharedInstance().gameObject;
    }

    static KakaoFriendController FriendPanel()
    {
        GameObject go = new GameObject("KakaoFriendPanel");
        go.active = false;
        KakaoFriendController ctrl = go.AddComponent<KakaoFriendController>();
        GameObject table = new GameObject("Table");
        table.transform.parent = go.transform;
        ctrl.tableView = table.AddComponent<LKUITableView>();
        ctrl.refreshBtn = go.AddComponent<UIImageButton>();
        ctrl.hintLabel = Helpers.Label("Hint", string.Empty, go);
        GameObject cell = new GameObject("KakaoFriendCell");
        // The cell is an inactive template, so its own scripts do not run until the table clones
        // and activates it.
        cell.active = false;
        cell.AddComponent<LKUITableViewCell>();
        KakaoFriendCell item = cell.AddComponent<KakaoFriendCell>();
        item.imageTexture = Helpers.Label("Head", string.Empty, cell).gameObject.AddComponent<UITexture>();
        item.nikenameLabel = Helpers.Label("Name", string.Empty, cell);
        item.messageBlockLabel = Helpers.Label("Block", string.Empty, cell);
        item.operationLabel = Helpers.Label("Operation", string.Empty, cell);
        // The operation object is the label's own object, so the operation click sent to a cell
        // reaches the same object that shows the state.
        item.operationObj = item.operationLabel.gameObject;
        ctrl.friendCellPerfab = cell;
        go.active = true;
        return ctrl;
    }

    [Fact]
    public void StartUpSetsUpTheBridgeAndFacebookInviteHandsUserServerAndRoleInOrder()
    {
        Singleton<Client>.Instance.Init();
        // Init makes exactly these two calls, the message-object registration before the SDK init.
        Assert.Equal(new[] { "U3dDNYSetMessage(PlatformSdkMessageObj)", "U3dDNYInit()" }, AndroidJavaObject.calls);
        AndroidJavaObject.calls.Clear();

        GameObject go = new GameObject("Facebook");
        go.AddComponent<FacebookController>();
        PlayerPrefs.SetInt("lastServerID", 3);
        PlayerPrefs.SetString("arther_user", string.Empty);
        Client.ClientRole.role_id = 77;
        go.SendMessage("OnFacebook");
        // With an empty user name the invite makes no bridge call.
        Assert.Empty(AndroidJavaObject.calls);

        PlayerPrefs.SetString("arther_user", "Ann");
        go.SendMessage("OnFacebook");
        // The arguments come in order: user name, last server id 3, role id 77.
        Assert.Equal(new[] { "U3dFBInvite(Ann, 3, 77)" }, AndroidJavaObject.calls);
    }

    [Fact]
    public void SdkCallbackReachesEachRegisteredListenerOnce()
    {
        SdkListener a = new GameObject("ListenerA").AddComponent<SdkListener>();
        SdkListener b = new GameObject("ListenerB").AddComponent<SdkListener>();
        PlatformSdkMessageController sdk = PlatformSdkMessageController.SharedInstance();
        sdk.AddMethodGameObjectName("ListenerA");
        sdk.AddMethodGameObjectName("ListenerB");
        // ListenerA is registered twice, but it still gets each message only once; after ListenerB
        // is removed it misses "two".
        sdk.AddMethodGameObjectName("ListenerA");
        GameObject.Find("PlatformSdkMessageObj").SendMessage("OnSdk2UnityDebug", "one");
        sdk.RemoveMethodGameObjectName("ListenerB");
        GameObject.Find("PlatformSdkMessageObj").SendMessage("OnSdk2UnityDebug", "two");
        Assert.Equal(new[] { "one", "two" }, a.got);
        Assert.Equal(new[] { "one" }, b.got);
    }

    [Fact]
    public void ScreenshotIsPostedToKakaoStoryAndTheSdkRepliesShowTips()
    {
        new GameObject("StoryBtn").AddComponent<ScreenshotPostKakaoStory>().OnScreenshot();
        string path = Application.persistentDataPath + "/kakaostroyscreenshot.png";
        Assert.True(File.Exists(path));
        // The screenshot is written to persistent storage, and its path is passed to the post
        // call.
        Assert.Contains("has no U3dPostStory(" + path + ")", m_Log.ToString());

        // An empty success reply shows text 8406, and an error reply shows its "message" field as
        // the tip.
        Sdk().SendMessage("OnSdk2UnityPostStory", "{}");
        Assert.Equal(CDataMgr.GetText(8406), m_Tip.text);
        Sdk().SendMessage("OnSdk2UnityPostStoryError", "{\"message\":\"Story refused\"}");
        Assert.Equal("Story refused", m_Tip.text);
    }

    [Fact]
    public void OpeningTheFriendPanelAsksForInviteDataAndRegistersForSdkCallbacks()
    {
        KakaoFriendController ctrl = FriendPanel();
        // Opening the panel sends the invite-data request and then asks the SDK for friends.
        Assert.NotNull(m_Server.WaitRequest(NetOpcodes_C2SEnum.C2S_SNS_INIT, 2000));
        Assert.True(Helpers.Pump(() => m_Log.ToString().Contains("has no U3dRequestFriends()")));

        // The refresh button is turned off first, so the error reply is seen turning it back on.
        ctrl.refreshBtn.enable = false;
        Sdk().SendMessage("OnSdk2UnityFriendsError", "{\"message\":\"No friends\"}");
        Assert.Equal("No friends", m_Tip.text);
        Assert.True(ctrl.refreshBtn.enable);
    }

    [Fact]
    public void SentMessageToAnUnappFriendRecordsTheInviteAndMarksItsCell()
    {
        List<object> unapp = PlatformLogicManager.SharedManager().GetUnappFriends();
        unapp.Clear();
        // A screenshot serves as a local head image; its file URI lets the cell load it, which
        // sets the texture's material.
        Application.CaptureScreenshot("head.png");
        string head = new System.Uri(Path.Combine(Application.persistentDataPath, "head.png")).AbsoluteUri;
        unapp.Add(new KakaoFriendData { userID = 9001, nickName = "Ann", profileImageUrl = head });
        KakaoFriendController ctrl = FriendPanel();
        Assert.True(Helpers.Pump(() => m_Log.ToString().Contains("has no U3dRequestFriends()")));
        // Only the Korean version loads the SDK's friend list; here the list is given.
        ctrl.tableView.dataSource = ctrl;
        ctrl.SendMessage("OnUnappFriendBtnChoose", null);
        KakaoFriendCell cell = ctrl.tableView.GetComponentInChildren<KakaoFriendCell>();
        Assert.Equal("Ann", cell.nikenameLabel.text);
        Assert.Equal(CDataMgr.GetText(8389), cell.operationLabel.text);
        Assert.True(Helpers.Pump(() => cell.imageTexture.material != null));

        cell.SendMessage("OnOperationBtnClick");
        // The click only logs the SDK send; the server request waits for the SDK's success reply.
        Assert.True(Helpers.Pump(() => m_Log.ToString().Contains("has no U3dSendMessage(9001, ")));
        Sdk().SendMessage("OnSdk2UnitySendMessage", "{}");
        // The reply makes the client report the invite for friend 9001 to the server and mark the
        // cell with text 8390.
        Assert.Equal(9001, Helpers.Request<C2SSnsSend>(NetOpcodes_C2SEnum.C2S_SNS_SEND).friend_id);
        Assert.Equal(CDataMgr.GetText(8390), cell.operationLabel.text);
        Assert.Equal(CDataMgr.GetText(8406), m_Tip.text);

        // Opened again, the server's invite data marks the reused cell; an award push updates the hint.
        m_Log.GetStringBuilder().Clear();
        ctrl.gameObject.active = false;
        ctrl.gameObject.active = true;
        Assert.True(Helpers.Pump(() => m_Log.ToString().Contains("has no U3dRequestFriends()")));
        ctrl.SendMessage("OnUnappFriendBtnChoose", null);
        // The table keeps and reuses the one cell instead of adding a second.
        Assert.Single(ctrl.tableView.GetComponentsInChildren<KakaoFriendCell>());
        Assert.Same(cell, ctrl.tableView.GetComponentInChildren<KakaoFriendCell>());
        Assert.Equal(CDataMgr.GetText(8390), cell.operationLabel.text);

        m_Server.Push(NetOpcodes_S2CEnum.S2C_SNS_AWARD, new S2CSnsInvite { next_award_count = 5, next_award_item_id = 301 });
        // The pump waits until the award push has written the hint, then checks it against text
        // 8391 with the arguments 1, 4 and 301.
        Assert.True(Helpers.Pump(() => ctrl.hintLabel.text.Length > 0));
        Assert.Equal(string.Format(CDataMgr.GetText(8391), 1, 4, 301), ctrl.hintLabel.text);
    }

    [Fact]
    public void KakaoEntranceIsHiddenOnTheMainBarAndTheOtherButtonsCloseUp()
    {
        GameObject bar = new GameObject("MainBar");
        GameObject bag = new GameObject("Bag"), kakao = new GameObject("Kakao"), mail = new GameObject("Mail");
        MainFunctionButtonController buttons = bar.AddComponent<MainFunctionButtonController>();
        buttons.btn_objects = new[] { new MainButtonObject { btn = bag }, new MainButtonObject { btn = kakao }, new MainButtonObject { btn = mail } };
        bar.AddComponent<GameHallEntranceController>().kakaoFriendEntrance = kakao;
        // One frame lets both controllers start: the entrance controller hides the Kakao button
        // and the bar lays out only the visible buttons.
        EngineHost.RunFrame(0.02f);

        Assert.False(kakao.active);
        Assert.True(bag.active && mail.active);
        // With Kakao hidden, Mail moves up one btn_space into the second place.
        Assert.Equal(buttons.btn_space, mail.transform.localPosition.x);
        Assert.False(buttons.refreshNow);
    }
}
