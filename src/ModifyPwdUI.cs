/*
 * Validates an old and new password and sends a change request; when the client raises
 * ChangePwdSuccess it closes PasswordUI and shows a notice. The handler is attached in Start and
 * removed in OnDestroy, so it stays attached while the object is merely disabled.
 */
using UnityEngine;
using System.Text.RegularExpressions;

public class ModifyPwdUI : MonoBehaviour {
	public UILabel newPwd;
	public UILabel oldPwd;
	public UILabel newPwdAgain;
    Regex passwordRegex = new Regex("\\s+|\\r+|[一-龥]+");
    // Use this for initialization
	void Start () 
	{
		 Singleton<Client>.Instance.ChangePwdSuccess+=ModifyPwdFinish;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	void OnDestroy()
	{
	 	Singleton<Client>.Instance.ChangePwdSuccess-=ModifyPwdFinish;	
	}
	
	void ModifyPwdFinish()
	{
	    Client.DoUINodeShow("PasswordUI",false);
	    Client.DoTishiCentre(0,CDataMgr.GetText(EClientText.E_CT_3056));
	}
	void OnModifyPwd()
	{
        // Checks stop at the first failure: matching confirmation, new differing from old,
        // non-empty new, both 6 to 31 characters after trimming, then no whitespace or CJK
        // ideographs in either.
        if(newPwd.text != newPwdAgain.text)	
        {
			Client.DoTishiCentre(0,CDataMgr.GetText(-100010));
			return;
		}
        if(newPwd.text == oldPwd.text)
        {
            Client.DoTishiCentre(0, CDataMgr.GetText(EClientText.E_CT_40));
            return;
        }
		if(newPwd.text.Trim().Length==0)
		{
			Client.DoTishiCentre(0,CDataMgr.GetText(EClientText.E_CT_48));
			return;
		}
        if(oldPwd.text.Trim().Length<6)
        {
            Client.DoTishiCentre(0,CDataMgr.GetText(-100020));
            return;
        }
        if(newPwd.text.Trim().Length<6)
        {
            Client.DoTishiCentre(0,CDataMgr.GetText(-100020));
            return;
        }
        if(oldPwd.text.Trim().Length>31)
        {
            Client.DoTishiCentre(0,CDataMgr.GetText(-100022));
            return;
        }
        if(newPwd.text.Trim().Length>31)
        {
            Client.DoTishiCentre(0,CDataMgr.GetText(-100022));
            return;
        }
        if (passwordRegex.IsMatch(oldPwd.text))
        {
            Client.DoTishiCentre(0, CDataMgr.GetText(-100008));
            return;
        }
        if (passwordRegex.IsMatch(newPwd.text))
        {
            Client.DoTishiCentre(0, CDataMgr.GetText(-100008));
            return;
        }
        // Nothing is sent, and no notice appears, while the user ID is 0.
        if(Singleton<CClientConfig>.Instance.UserId != 0)
        {
			// Each password is prefixed with the lower-cased user name and a space before
			// MD5.Encrypt, the same form registration uses.
			CClientSendMessage.SendChangePassword(MD5.Encrypt(Singleton<CClientConfig>.Instance.UserName.ToLower()+" "+oldPwd.text),MD5.Encrypt(Singleton<CClientConfig>.Instance.UserName.ToLower()+" "+ newPwd.text),Singleton<CClientConfig>.Instance.UserId);
		}
       
	}
}
