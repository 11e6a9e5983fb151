/*
 * Drives an account form that registers a new account or binds a passport, with both paths gated
 * by the same input checks. While the form is enabled it listens for the client's bind-success
 * event, shows a notice on success and clicks the close button. On platform types 1 and 2 it also
 * lays out and shows the quick-login button.
 */
using UnityEngine;
using System.Text.RegularExpressions;
public class AccountUIController : MonoBehaviour
{
    public GameObject QuickLoginBtn;
    public GameObject OldLogin;
	public UILabel account,pwd,pwd_again,mail;
	public GameObject CloseBtn;
	/// <summary>
	/// The handler is attached here and removed in OnDisable, so it is only attached while the form
	/// is enabled. The layout step runs only when both buttons are assigned.
	/// </summary>
	void OnEnable()
	{
		Singleton<Client>.Instance.BindSuccess+=OnBindSuccess;
		if (QuickLoginBtn != null && OldLogin != null)
		{
            if(GameDefine.PingTaiType == 1 || GameDefine.PingTaiType == 2)
            {
			Vector3 vec=QuickLoginBtn.transform.localPosition;
			// Quick login moves to x = 150 and the old-login button to x = 0, so the two sit side
			// by side.
			vec.x=BtnX;
			QuickLoginBtn.transform.localPosition=vec;
			vec=OldLogin.transform.localPosition;
			vec.x=0;
			OldLogin.transform.localPosition=vec;
			QuickLoginBtn.SetActiveRecursively(true);
            }
            else
            {
            QuickLoginBtn.SetActiveRecursively(false);
            }
		}	
	}
	void OnBindSuccess()
	{
		Client.DoTishiCentre(0,CDataMgr.GetText(EClientText.E_CT_41));
		if(CloseBtn!=null)
		CloseBtn.SendMessage("OnClick",SendMessageOptions.DontRequireReceiver);
	}
	void OnDisable()
	{
		Singleton<Client>.Instance.BindSuccess-=OnBindSuccess;
	}
	void OnLoginOkay()
	{
		
		
	}
    readonly int BtnX = 150;
    /// <summary>
    /// The account must start with a letter or digit. Later characters may also be a dot, @,
    /// underscore or hyphen, so a.b@c-d passes.
    /// </summary>
    Regex r = new Regex("^[a-zA-Z0-9]+[.a-zA-Z0-9@_-]*$");
    /// <summary>
    /// Matches whitespace or any CJK ideograph anywhere in the text; a match rejects the password.
    /// </summary>
    Regex passwordRegex = new Regex("\\s+|\\r+|[一-龥]+");

	/// <summary>
	/// Checks run in this order and stop at the first failure, so only one notice appears:
	/// connection, empty fields, account and password length of 6 to 31 after trimming, matching
	/// confirmation, account pattern, then password characters.
	/// </summary>
	bool CheckInput()
	{
		if(!Client.NetWork.IsConnected())
		{
			Client.DoTishiCentre(0,CDataMgr.GetText(-201));
			return false;
		}
		if(account.text.Trim().Length==0)
		{
			Client.DoTishiCentre(0,CDataMgr.GetText(EClientText.E_CT_47));
			return false;
		}
		if(pwd.text.Trim().Length==0)
		{
			Client.DoTishiCentre(0,CDataMgr.GetText(EClientText.E_CT_48));
			return false;
		}
        if(account.text.Trim().Length<6)
        {
            Client.DoTishiCentre(0,CDataMgr.GetText(-100019));
            return false;
        }
        if(account.text.Trim().Length>31)
        {
            Client.DoTishiCentre(0,CDataMgr.GetText(-100021));
            return false;
        }
        if(pwd.text.Trim().Length<6)
        {
            Client.DoTishiCentre(0,CDataMgr.GetText(-100020));
            return false;
        }
        if(pwd.text.Trim().Length>31)
        {
            Client.DoTishiCentre(0,CDataMgr.GetText(-100022));
            return false;
        }
		if(pwd.text!=pwd_again.text)
		{
			Client.DoTishiCentre(0,CDataMgr.GetText(51));
			return false;
		}
        if (!r.IsMatch(account.text))
        {
            Client.DoTishiCentre(0, CDataMgr.GetText(-100007));
            return false;
        }
        if(passwordRegex.IsMatch(pwd.text))
        {
                Client.DoTishiCentre(0, CDataMgr.GetText(-100008));
                return false;
        }
		return true;
	}
	void OnDoAccount()
	{
       if(!CheckInput())
			return;
        if(GameDefine.PingTaiType == 20)
        {
            // Platform 20 hands the raw account and password to the native side and skips the
            // server message.
            Singleton<PlatformCall>.Instance.Call("U3dRegister", new object[] { account.text, pwd.text });
            return;
        }
        Debug.Log("OnDoAccount");
        int type =GameDefine.PingTaiType;
        // The encrypted string is the lower-cased account, a space, then the password as typed:
        // "Bob" with "secret1" gives "bob secret1".
        CClientSendMessage.SendCreateUser(account.text,MD5.Encrypt(account.text.ToLower()+" "+pwd.text),type);
	}
	void OnBindAccount()
	{
		if(!CheckInput())
			return;
		CClientSendMessage.SendBindPassport(account.text,pwd.text,string.Empty);
	}
	void OnQuickLogin()
	{
		CClientSendMessage.SendQuickLogin();
	}
}
