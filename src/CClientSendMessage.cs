/*
 * Static helpers that fill in a protocol message and send it through Client.NetWork under its C2S
 * opcode. A call made while disconnected is only logged by CNetWork and the message is dropped.
 * Replies come back through Client.Update to the handler registered for their opcode.
 */
using net_protocol;

/// <summary>
/// 客户端发给服务器的消息
/// </summary>
public class CClientSendMessage
{
    public static void SendCreateUser(string account, string password, int type)
    {
        C2SCreateUser msg = new C2SCreateUser();
        msg.account = account;
        msg.password = password;
        msg.type = type;
        Client.NetWork.SendNetMessage(NetOpcodes_C2SEnum.C2S_CREATE_USER, msg);
    }

    public static void SendBindPassport(string account, string password, string mail)
    {
        C2SBindDevicePassport msg = new C2SBindDevicePassport();
        msg.account = account;
        msg.password = password;
        msg.mail = mail;
        Client.NetWork.SendNetMessage(NetOpcodes_C2SEnum.C2S_BIND_DEVICE_PASSPORT, msg);
    }

    public static void SendQuickLogin()
    {
        // Quick login has no fields, so only the 8-byte header is sent under the device passport
        // creation opcode.
        Client.NetWork.SendNetEmptyMessage(NetOpcodes_C2SEnum.C2S_CREATE_DEVICE_PASSPORT);
    }

    public static void SendChangePassword(string oldPassword, string newPassword, long userId)
    {
        C2SChangePwd msg = new C2SChangePwd();
        msg.old_password = oldPassword;
        msg.new_password = newPassword;
        msg.user_id = userId;
        Client.NetWork.SendNetMessage(NetOpcodes_C2SEnum.C2S_CHANGE_PWD, msg);
    }

    public static void SendKakaoInviteInit()
    {
        Client.NetWork.SendNetEmptyMessage(NetOpcodes_C2SEnum.C2S_SNS_INIT);
    }

    /// <summary>
    /// Sends the chosen friend's ID so the server can record the invite.
    /// </summary>
    public static void SendKakaoInviteRecord(long friendId)
    {
        C2SSnsSend msg = new C2SSnsSend();
        msg.friend_id = friendId;
        Client.NetWork.SendNetMessage(NetOpcodes_C2SEnum.C2S_SNS_SEND, msg);
    }
}
