/*
 * Defines Kakao platform data: record classes for a friend and for the local user, plus a state
 * class. In the state class, every visibility switch returns false, and both setters for local
 * user and friend data throw. As a result, the friend lists stay empty, the friend-init flag stays
 * false in this class, and the local user accessors return their fallback values.
 */
using System.Collections.Generic;

public class KakaoFriendData {
    public long userID;
    public string nickName;
    public string friendNickName;
    public string profileImageUrl;
    public bool isMessageBlocked;
    public bool isSupportedDevice;

    public override string ToString() {
        // Puts every field into one angle-bracketed line for logging a friend record.
        return string.Format("<userID={0},nickName={1},friNickName={2},imageUrl={3},isMessBlocked={4},isSupportedDevice = {5}>",
            userID, nickName, friendNickName, profileImageUrl, isMessageBlocked.ToString(), isSupportedDevice.ToString());
    }
}

public class KakaoLocalUserData {
    public long userID;
    public string nickname;
    public string profileImageUrl;
    public string hashedTalkUserID;
    public bool isMessageBlocked;

    public override string ToString() {
        return string.Format("<userID={0},nickName={1},imageUrl={2},isMessBlocked={3}>",
            userID, nickname, profileImageUrl, isMessageBlocked.ToString());
    }
}

/************************************************************************/
/* 单一职责： 维护Kakao平台逻辑相关的状态数据                          */
/************************************************************************/

public class PlatformLogicKakaoState {

    ///state
    string loginMessage;

    /// <summary>
    /// This is protected, so derived classes can set it. Within this class nothing changes it from
    /// false.
    /// </summary>
    protected bool isInitFriend = false;
    protected List<object> appFriList = new List<object>();
    protected List<object> unappFriList = new List<object>();
    KakaoLocalUserData localUserData_ = null;

    /// <summary>
    /// Always returns false, so callers never need a Kakao login scene.
    /// </summary>
    public bool IsNeedLoginScene() {
        return false;
    }

    public void SetLoginMessage(string mess) {
        this.loginMessage = mess;
    }
    public string GetLoginMessage() {
        return this.loginMessage;
    }

    /// <summary>
    /// These four switches each return a constant false, so every Kakao entry point they control
    /// stays hidden.
    /// </summary>
    public bool IsShowKakaoAtMainScene() {
        return false;
    }
    public bool IsShowKakaoAtPVEMore() {
        return false;
    }
    public bool IsShowKakaoAtPVP() {
        return false;
    }
    public bool IsShowKakaostory() {
        return false;
    }

    //AppFriends
    public bool IsInitFriends() {
        return isInitFriend;
    }

    /**
     * 设置local user 
     * */
    public void SetLocalUser(string message) {
        // Always throws, so localUserData_ is never assigned in this class.
        throw new System.Exception("This method only used in the version of korea");
    }

    public long LocalUserID {
        get {
            // Returns 0 when no local user is stored. For example, because SetLocalUser throws,
            // this reads 0 here.
            return localUserData_ != null ? this.localUserData_.userID : 0;
        }
    }

    public string LocalUserNickName {
        get {
            return localUserData_ != null ? this.localUserData_.nickname : string.Empty;
        }
    }

    public void SetFriends(string friMessage) {
        // Always throws, so neither friend list is filled by this class.
        throw new System.Exception("This method only used in the version of korea");
    }
    public List<object> GetAppFriendList() {
        // Returns the stored list itself rather than a copy, so callers' edits change this state.
        return appFriList;
    }
    public List<object> GetUnappFriendList() {
        return unappFriList;
    }
}
