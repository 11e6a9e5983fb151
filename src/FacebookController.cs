/*
 * Reads the stored last server ID and user name plus the current role ID, and asks the platform
 * layer to send a Facebook invite with them, skipping the call if any is empty.
 */
using UnityEngine;

public class FacebookController : MonoBehaviour
{
	void Awake()
	{
	}

	void OnFacebook()
	{
		string lastServerID = PlayerPrefs.GetInt("lastServerID", 0).ToString();
		string userName = PlayerPrefs.GetString("arther_user", string.Empty);
		string roleID = Client.ClientRole.role_id.ToString();
		
		if (string.IsNullOrEmpty(lastServerID) || string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(roleID))
		{
			return;
		}
		
		Singleton<PlatformCall>.Instance.Call("U3dFBInvite", userName, lastServerID, roleID);
	}
}
