using System.IO;
using System.Reflection;
using net_protocol;
using UnityEngine;
using Xunit;

public class HallTests
{
    GameServer m_Server;
    /// <summary>
    /// The filter writes its accepted version here; the reload test expects "20:2" in it once the
    /// update is finished.
    /// </summary>
    string m_VersionFile = GameDefine.BUNDLE_LOCAL_CACHE_PATH + "versionconfig.txt";

    public HallTests()
    {
        EngineHost.Reset();
        // A fresh resource-version filter for each test, as at the program's start.
        typeof(RFVersionManager).GetField("mManager", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        // File.Delete does not throw when the file is absent, so a test that never saved a version
        // leaves nothing behind.
        File.Delete(m_VersionFile);
        // The getter connects the client if it is not connected and clears earlier requests, so
        // each test starts with an empty request log.
        m_Server = Helpers.Server;
    }

    /// <summary>
    /// The components are added while the object is inactive, so none of them is awakened until all
    /// three exist. The hall's message boxes are created under the returned panel, and the tests
    /// search it by name.
    /// </summary>
    static GameObject Hall(out GameObject panel)
    {
        panel = new GameObject("MainUIPanel");
        GameObject hall = new GameObject("GameHall");
        hall.active = false;
        hall.AddComponent<GameHall>();
        hall.AddComponent<ChatWindow>();
        hall.AddComponent<ScreenEffect>();
        hall.active = true;
        return hall;
    }

    [Fact]
    public void HallStartTurnsOffChatAndEffectsEntersTheHallAndPumpsTheNetwork()
    {
        GameObject panel;
        GameObject hall = Hall(out panel);
        // The client is put into the tower state first, so that a hall state after one frame can
        // only come from the hall's start.
        Singleton<Client>.Instance.AsyncLoadLevel("PVPScene", EClientState.E_CS_Tower);

        EngineHost.RunFrame(0.02f);
        Assert.False(hall.GetComponent<ChatWindow>().enabled);
        Assert.False(hall.GetComponent<ScreenEffect>().enabled);
        Assert.Equal(EClientState.E_CS_GameHall, Singleton<Client>.Instance.State);

        // Setting level 3 first means a level of 4 can only come from the pushed message.
        Client.ClientRole.level = 3;
        m_Server.Push(NetOpcodes_S2CEnum.S2C_ROLE_LEVEL, new S2CRoleLevel { level = 4 });
        // This waits up to 200 rounds of 5 ms plus a frame for the push to arrive, and it stops
        // early once the level changes.
        for (int i = 0; i < 200 && Client.ClientRole.level != 4; ++i)
        {
            System.Threading.Thread.Sleep(5);
            EngineHost.RunFrame(0.02f);
        }
        Assert.Equal(4, Client.ClientRole.level);
    }

    [Fact]
    public void ResourceFilterAsksForAReloadOnEnableAndOnLevelUpThenSavesTheNewVersion()
    {
        Singleton<Client>.Instance.Init();
        Client.ClientRole.level = 15;
        GameObject panel;
        Hall(out panel);

        // At level 15 the filter opens exactly one reload box under the panel as soon as the hall
        // is enabled.
        Assert.Single(panel.GetComponentsInChildren<MessageBoxButton>());
        Transform box = panel.transform.Find("MessageBoxLarge(Clone)");
        Assert.Equal("The next scenes need new resources. Download them now?", box.Find("Text").GetComponent<UILabel>().text);
        Assert.Equal("Download", box.Find("Button/Label").GetComponent<UILabel>().text);
        Assert.Equal("0", RFVersionManager.SharedInstance().CurrentVersionDataIndex);
        Assert.Equal("1", RFVersionManager.SharedInstance().NextVersionDataIndex);
        // Clicking Download asks the engine to quit instead of downloading in place.
        box.Find("Button").gameObject.SendMessage("OnClick");
        Assert.True(EngineHost.QuitRequested);
        EngineHost.RunFrame(0.02f);
        // Unity's == treats a destroyed object as null, so this shows that the box was destroyed
        // during the frame.
        Assert.True(box == null);

        // The box count is taken before the push, so any increase must come from the level-up.
        int boxes = panel.GetComponentsInChildren<MessageBoxButton>().Length;
        m_Server.Push(NetOpcodes_S2CEnum.S2C_ROLE_LEVEL, new S2CRoleLevel { level = 25 });
        Assert.True(Helpers.Pump(() => panel.GetComponentsInChildren<MessageBoxButton>().Length > boxes));
        Assert.Equal("2", RFVersionManager.SharedInstance().NextVersionDataIndex);

        // Clearing IsNeedUpdate saves the next version to the file and makes it the current one.
        RFVersionManager.SharedInstance().IsNeedUpdate = false;
        Assert.Equal("20:2", File.ReadAllText(m_VersionFile));
        Assert.Equal("2", RFVersionManager.SharedInstance().CurrentVersionDataIndex);
    }

    [Fact]
    public void WithNoVersionListNothingIsFiltered()
    {
        // A version list with only a comment line gives no boxes, no update and an empty current
        // index.
        RFVersionManager.SharedInstance().ReadLocalVersionData();
        RFVersionManager.SharedInstance().InitVersionDatas("# no versions\n");
        Client.ClientRole.level = 15;
        GameObject panel;
        Hall(out panel);

        Assert.Null(panel.transform.Find("MessageBoxLarge(Clone)"));
        Assert.False(RFVersionManager.SharedInstance().IsNeedUpdate);
        Assert.Equal(string.Empty, RFVersionManager.SharedInstance().CurrentVersionDataIndex);
    }

    [Fact]
    public void ImageMessageBoxShowsItsMessageAndSpritesUnderTheParent()
    {
        GameObject parent = new GameObject("Parent");
        GameObject callback = new GameObject("Callback");

        // The box is cloned under the parent with z = -10, and the callback object is kept so the
        // box can report back to it.
        new ImageMessageBox().Show("Well done", "title_win", "content_gold", parent, callback);

        Transform box = parent.transform.Find("ImageMessageBox(Clone)");
        UIImageMessageBox ui = box.GetComponent<UIImageMessageBox>();
        Assert.Equal(-10, box.localPosition.z);
        Assert.Same(callback, ui.CallbackGO);
        Assert.Equal("Well done", box.Find("Message").GetComponent<UILabel>().text);
        Assert.Equal("title_win", box.Find("Title").GetComponent<UISprite>().spriteName);
        Assert.Equal("content_gold", box.Find("Content").GetComponent<UISprite>().spriteName);
    }
}
