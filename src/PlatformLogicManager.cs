/*
 * Gives the game one lazily built manager that forwards login, friend, local-user and display-flag
 * queries to a single state object it owns. Destroy only drops the static reference. The next
 * SharedManager call then builds a fresh manager with empty state, while callers still holding the
 * old one keep using it.
 */
using System.Collections.Generic;

//  此类用于后台和游戏通信，按照游戏自己需求开发。
public sealed class PlatformLogicManager
{
    PlatformLogicKakaoState logicState_;

    private PlatformLogicManager()
    {
        logicState_ = new PlatformLogicKakaoState();
    }

	private static PlatformLogicManager manager_ = null;
	public static PlatformLogicManager SharedManager()
	{
		if ( manager_ == null )
		{
			manager_ = new PlatformLogicManager();
		}
		return manager_;
	}

    public void Destroy()
    {
        manager_ = null;
    }

    public bool IsNeedLoginScene()
    {
        return logicState_.IsNeedLoginScene();
    }

    public bool IsInitFriend()
    {
        return logicState_.IsInitFriends();
    }

    public void SetLocalUser(string message)
    {
        logicState_.SetLocalUser(message);
    }

    public void SetLoginMessage(string message)
    {
        logicState_.SetLoginMessage(message);
    }

    public string GetLoginMessage()
    {
        return logicState_.GetLoginMessage();
    }

    // ================== friends begin ============================
    public void SetFriendMessage(string message)
    {
        // The friend data is stored before the callback runs, so a handler can read the new lists
        // through GetAppFriends and GetUnappFriends.
        logicState_.SetFriends(message);
        friRefreshCom();
    }

    public List<object> GetAppFriends()
    {
        return logicState_.GetAppFriendList();
    }



    public List<object> GetUnappFriends()
    {
        return logicState_.GetUnappFriendList();
    }


    /// <summary>
    /// This starts as an empty delegate so SetFriendMessage can invoke it without a null check;
    /// assigning null to this public field would make that call throw.
    /// </summary>
    public PlatformFriendRefreshed friRefreshCom = delegate { return; };

    
    // ================== friends end ============================

    public bool IsShowKakaoAtMainScene()
    {
        return logicState_.IsShowKakaoAtMainScene();
    }

    public bool IsShowKakaoAtPVEMore()
    {
        return logicState_.IsShowKakaoAtPVEMore();
    }

    public bool IsShowKakaoAtPVP()
    {
        return logicState_.IsShowKakaoAtPVP();
    }

    public bool IsShowKakaoStroy()
    {
        return logicState_.IsShowKakaostory();
    }

    // for roboot
    public long GetLocalUserID()
    {
        return logicState_.LocalUserID;
    }

    public string GetLocalUserNickname()
    {
        return logicState_.LocalUserNickName;
    }

    static PlatformFriendRefreshed gf;

}
