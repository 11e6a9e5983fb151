/*
 * Runs a Kakao friend list screen. On enable it asks the server for invite data, then requests
 * friends from the native SDK or reloads the table from the cached list. As the table's data
 * source it reads each friend's fields by reflection. Messages pass through a queue drained one at
 * a time: SendMessageToFriend peeks the head and sets a wait flag, and the SDK callback clears the
 * flag and dequeues. Invites to non-app friends are recorded, broadcast to cells and reported to
 * the server.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using System.Reflection;

/// <summary>
/// Invite progress from the server; sendedUserIDList decides which rows show as already invited.
/// </summary>
public class KakaoInviteData
{
    public int curInviteCount;      //当前已成功邀请的人数
    public int nextAwardCount;      //下次领取奖励的人数
    public int nextAwardItemID;     //下次领取奖励的物品ID
    public int nextAwardItemCount;  //要奖励物品的数量
    public List<long> sendedUserIDList = new List<long>();         //已经发过消息的玩家ID
}

/// <summary>
/// One pending message. Type and tag are kept so the success callback knows whether to record an
/// invite.
/// </summary>
public struct KakaoSendMessageData
{
    public long friID;              //消息接收者的ID
    public string message;            //发送的消息
    public KakaoFriendType friType;
    public KakaoFriendTag friTag;
    public KakaoSendMessageData(long fID, string mess, KakaoFriendType fType, KakaoFriendTag fTag)
    {
        friID = fID;
        message = mess;
        friType = fType;
        friTag = fTag;
    }
}


public class KakaoFriendController : MonoBehaviour, ILKUITableViewDataSourceInterface
{
    [HideInInspector]
    public KakaoFriendTag friendTag;

    [HideInInspector]
    public KakaoFriendType friendType;

    [HideInInspector]
    public int roomID = -1;

    public GameObject friendCellPerfab;
    public LKUITableView tableView;
    public UIImageButton refreshBtn;        //好友列表刷新按钮
    public UILabel hintLabel;
    public GameObject unappFriBtnObj;
    public TextAsset testAsset;
    private KakaoInviteData inviteData_;

    private Queue<KakaoSendMessageData> sendMessageQueue_ = new Queue<KakaoSendMessageData>();
    /// <summary>
    /// Stays true from handing a message to the SDK until its success or error callback, and blocks
    /// Update from sending more.
    /// </summary>
    private bool isWaitingSendMessage;

    public KakaoFriendType FriendType
    {
        // Write-only; the non-app friend button is shown only for type Other.
        set
        {
            friendType = value;
            if (friendType == KakaoFriendType.Other)
            {
                unappFriBtnObj.SetActiveRecursively(true);
            }
            else
            {
                unappFriBtnObj.SetActiveRecursively(false);
            }
        }
    }

    #region Unity Functions
    void OnEnable()
    {
        Singleton<Client>.Instance.KakaoInviteAward += OnServerInviteAward;
        Singleton<Client>.Instance.KakaoInviteInit += OnServerInviteInit;
        // Sent after subscribing, so the reply reaches OnServerInviteInit.
        CClientSendMessage.SendKakaoInviteInit();

        
    }
    void OnDisable()
    {
        Singleton<Client>.Instance.KakaoInviteAward -= OnServerInviteAward;
        Singleton<Client>.Instance.KakaoInviteInit -= OnServerInviteInit;
        sendMessageQueue_.Clear();
    }
    void Update()
    {
        // Only one message is in flight at a time: the next send waits for the previous callback
        // to clear the flag.
        if (sendMessageQueue_.Count > 0 && (!isWaitingSendMessage))
        {
            SendMessageToFriend();
        }
    }
    #endregion

    #region ILKUITableViewData
    public LKUITableViewCell TableViewCellAtIndexPath(LKUITableView tableView, int index)
    {
        // Reuses an inactive cell with this identifier when there is one, otherwise instantiates
        // the prefab.
        LKUITableViewCell cell = tableView.GetUnactivedCell("KakaoFriendCell");
        if (cell == null)
        {
            GameObject itemCell = UnityEngine.Object.Instantiate(friendCellPerfab) as GameObject;
            cell = itemCell.GetComponent<LKUITableViewCell>();
        }

        // The index points into whichever list the current friendTag selects.
        object friend = GetFriends()[index];

        // Missing fields fall back to defaults: ID 0, empty names, a null URL (so no image load)
        // and not blocked.
        long fiendID = GetFieldValueFromObject<long>(friend, "userID", 0);
        string nickname = GetFieldValueFromObject<string>(friend, "nickName", string.Empty);
        string friNickname = GetFieldValueFromObject<string>(friend, "friendNickName", string.Empty);
        string imageUrl = GetFieldValueFromObject<string>(friend, "profileImageUrl", null);
        bool isMessageBlocked = GetFieldValueFromObject<bool>(friend, "isMessageBlocked", false);

        bool isInvited = false;
        // A row counts as invited only once invite data has arrived and lists this ID.
        if (inviteData_ != null && inviteData_.sendedUserIDList.Contains(fiendID))
        {
            isInvited = true;
        }

        KakaoFriendCell item = cell.GetComponent<KakaoFriendCell>();
        item.SetData(friendType,friendTag, fiendID, nickname, friNickname, imageUrl, isMessageBlocked, isInvited);

        return cell;
    }

    public int NumberOfRowsForTableView(LKUITableView tableView)
    {
        return GetFriends().Count;
    }
    #endregion

    private List<object> GetFriends()
    {
        // Every tag other than AppFriend selects the non-app list.
        if (friendTag == KakaoFriendTag.AppFriend)
        {
            return PlatformLogicManager.SharedManager().GetAppFriends();
        }
        else
        {
            return PlatformLogicManager.SharedManager().GetUnappFriends();
        }
    }

    private void LoadFriendsComplete()
    {
        tableView.ReloadData();
    }

    #region Msg With UnitySdk
    void OnSdk2UnityFriends(string message)
    {        
        // Re-enables refresh and cancels its timer, then stores the raw friend payload and binds
        // the table.
        refreshBtn.enable = true;
        StopCoroutine("OnWaitingRefreshTimeOut");

        PlatformLogicManager.SharedManager().SetFriendMessage(message);
        tableView.dataSource = this;
        tableView.ReloadData();
        Debug.Log("Kakao Friends== request friends list success =" + message);
    }

    void OnSdk2UnityFriendsError(string message)
    {
        refreshBtn.enable = true;
        StopCoroutine("OnWaitingRefreshTimeOut");

        ShowSdkErrorMessage(message);
        Debug.Log("Kakao Friends = request Eror = " + message);
    }

    void OnSdk2UnitySendMessageError(string message)
    {
        // Clearing the flag lets Update send the next message, so the failed one is dropped rather
        // than retried.
        isWaitingSendMessage = false;
        // OnDisable empties the queue, so the send this answers may be gone.
        if (sendMessageQueue_.Count > 0)
        {
            sendMessageQueue_.Dequeue();
        }

        ShowSdkErrorMessage(message);
    }

    void OnSdk2UnitySendMessage(string message)
    {
        isWaitingSendMessage = false;
        if (sendMessageQueue_.Count == 0)
        {
            return;
        }
        // The head is the message this callback answers, since only one is in flight.
        KakaoSendMessageData msg = sendMessageQueue_.Dequeue();
        if (msg.friTag == KakaoFriendTag.UnappFriend)
        {
            // Recording the ID makes rebuilt rows show as invited; the broadcast updates visible
            // cells now.
            inviteData_.sendedUserIDList.Add(msg.friID);
            BroadcastMessage("OnFriendMessageSended", msg.friID, SendMessageOptions.DontRequireReceiver);
            CClientSendMessage.SendKakaoInviteRecord(msg.friID);
        }

        Client.DoTishiCentre(0, CDataMgr.GetText(8406), 0);
    }
    #endregion

    #region Public Functions
    public void CellSendMessageToKakaoFriend(long fID, KakaoFriendType fType, KakaoFriendTag fTag)
    {
        // A friend already waiting in the queue is not added twice.
        bool isExsit = false;
        foreach(KakaoSendMessageData data in sendMessageQueue_)
        {
            if (data.friID == fID)
            {
                isExsit = true;
                break;
            }
        }
        
        if(!isExsit)
        {
            string messageData = string.Empty;
            // A non-app friend of type Other gets an invite built from the local nickname and the
            // last server name. PVE and PVP text carries the server name and roomID. Any other
            // combination queues an empty message.
            if (fType == KakaoFriendType.Other && fTag == KakaoFriendTag.UnappFriend)
            {
                messageData = string.Format(CDataMgr.GetText(8392), PlatformLogicManager.SharedManager().GetLocalUserNickname(), PlayerPrefsEx.GetString("lastServerName"));
            }
            else if (fType == KakaoFriendType.InPVEMore)
            {
                messageData = string.Format(CDataMgr.GetText(8401), PlayerPrefsEx.GetString("lastServerName"), roomID.ToString());
            }
            else if (fType == KakaoFriendType.InPVP)
            {
                messageData = string.Format(CDataMgr.GetText(8402), PlayerPrefsEx.GetString("lastServerName"), roomID.ToString());
            }
            sendMessageQueue_.Enqueue(new KakaoSendMessageData(fID, messageData, fType, fTag));
        }
    }
    #endregion

    
    #region UI Btn Function
    void OnRefreshFriendsBtnClick()
    {
        Singleton<PlatformCall>.Instance.Call("U3dRequestFriends", new object[0]);
        // Refresh stays disabled until the SDK answers or two seconds pass, whichever comes first.
        refreshBtn.enable = false;
        StartCoroutine("OnWaitingRefreshTimeOut");

        Debug.Log("Kakao Friends = Begain Refresh ");
    }

    IEnumerator OnWaitingRefreshTimeOut()
    {
        yield return new WaitForSeconds(2);
        refreshBtn.enable = true;
    }

    void OnAppFriendBtnChoose(object obj)
    {
        // Switching tabs reloads the table from the other list and updates the invite hint.
        this.friendTag = KakaoFriendTag.AppFriend;
        tableView.ReloadData();
        ChangedDisplay();
    }
    void OnUnappFriendBtnChoose(object obj)
    {
        friendTag = KakaoFriendTag.UnappFriend;
        tableView.ReloadData();
        ChangedDisplay();
    }
    #endregion

    #region inviteAwardCallBack
    void OnServerInviteInit(KakaoInviteData data)
    {
        this.inviteData_ = data;
        // Registers this object's name with the SDK message controller before any friend request
        // is made.
        PlatformSdkMessageController.SharedInstance().AddMethodGameObjectName(gameObject.name);
        if (UnityEngine.Application.isPlaying)
        {
            // If the platform manager already holds friends, the table is bound to the cached list
            // without an SDK request.
            if (!PlatformLogicManager.SharedManager().IsInitFriend())
            {
                Debug.Log("Request Friends");
                Singleton<PlatformCall>.Instance.Call("U3dRequestFriends", new object[0]);
            }
            else
            {
                tableView.dataSource = this;
                tableView.ReloadData();
            }
        }
    }

    void OnServerInviteAward(KakaoInviteData data)
    {
        // The count is incremented locally; only the next-award fields are copied from data.
        inviteData_.curInviteCount++;
        inviteData_.nextAwardCount = data.nextAwardCount;
        inviteData_.nextAwardItemID = data.nextAwardItemID;
        inviteData_.nextAwardItemCount = data.nextAwardItemCount;

        ChangedDisplay();
    }
    #endregion


    #region Private Functions
    public void SendMessageToFriend()
    {
        if (sendMessageQueue_.Count > 0)
        {
            // Peek, not Dequeue: the message stays at the head until its callback removes it,
            // which is how the success callback finds the friend.
            KakaoSendMessageData msg = sendMessageQueue_.Peek();
            isWaitingSendMessage = true;
            Singleton<PlatformCall>.Instance.Call("U3dSendMessage", new object[] { msg.friID.ToString(), msg.message });
        }
    }

    private void ShowSdkErrorMessage(string mess)
    {
        // The SDK error payload is JSON whose "message" field is shown as is.
        JsonData jdata = JsonMapper.ToObject(mess);
        string errorMessage = jdata["message"].ToString();
        Client.DoTishiCentre(0, errorMessage);
    }

    private void ChangedDisplay()
    {
        if (friendTag == KakaoFriendTag.AppFriend)
        {
            hintLabel.text = string.Empty;
            return;
        }
        // The hint appears only on the non-app tab, with invite data and a positive next item ID.
        // With 3 invites and the next award at 5, it formats 3, 2 and the item ID.
        if (inviteData_ != null && inviteData_.nextAwardItemID > 0)
        {
            hintLabel.text = string.Format(CDataMgr.GetText(8391), 
                                                         inviteData_.curInviteCount, 
                                                         (inviteData_.nextAwardCount - inviteData_.curInviteCount), 
                                                         inviteData_.nextAwardItemID);
        }
        else
        {
            hintLabel.text = string.Empty;
        }
    }

    /// <summary>
    /// Reads a field by name through reflection; a null object or a missing field returns
    /// defaultValue. GetField(string) finds public fields only.
    /// </summary>
    private T GetFieldValueFromObject<T>(object obj, string fieldName, T defaultValue)
    {
        if (obj != null)
        {
            Type type = obj.GetType();
            FieldInfo _fi = type.GetField(fieldName);
            if (_fi != null)
            {
                return (T)_fi.GetValue(obj);
            }
        }
        return defaultValue;
    }
    #endregion
}
