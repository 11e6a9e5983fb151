/*
 * Wraps one Android Java object and calls its methods by name for SDK init, login, payment,
 * Facebook actions and download-state notifications. SetMessageObjName creates that object, so it
 * must be called before any other method here; the others all use the object without checking for
 * null.
 */
using UnityEngine;

public class PlatformState
{
    string userId;
    AndroidJavaObject mAndroidObj;

    public void SetMessageObjName(string objName)
    {
        if( mAndroidObj == null )
        {
            // The object is created on first use only; later calls reuse it and just send the new
            // object name.
            mAndroidObj = new AndroidJavaObject("com.lk.wzzj.seasia.PluginsTool");
        }
        mAndroidObj.Call("U3dDNYSetMessage",objName);
        Debug.Log("Unity :SetMessageObjName  ");
    }

    public void U3dInit()
    { 
        mAndroidObj.Call("U3dDNYInit");
    }

    public void U3dLogin()
    {
        Debug.Log("On U3dDNYLogin");
        mAndroidObj.Call("U3dDNYLogin");
    }

    public void U3dBuy(string roleId,string serverId,string roleName,string RoleGrade,string customInfo)
    {
        Debug.Log("On U3dDNYPay");
        // All five values are passed as strings, in this order.
        mAndroidObj.Call("U3dDNYPay",roleId,serverId,roleName,RoleGrade,customInfo);

    }

    //u3d facebook
    public void U3dFaceBook()
    {
        Debug.Log("On U3dDNYFaceBook");
        mAndroidObj.Call("U3dDNYFaceBook");
    }

    public void U3dFBInvite(string userID, string serverCode, string roleID)
    {
        Debug.Log("U3dFBInvite");
        mAndroidObj.Call("U3dFBInvite", userID, serverCode, roleID);
    }

    public void U3dPausedStateChanged()
    {
        mAndroidObj.Call(BridgeUtil.Unity2SdkPausedStateChanged);
    }

    public void U3dResumeDownloadUseCellular()
    {
        mAndroidObj.Call(BridgeUtil.Unity2SdkResumeDownloadUseCellular);
    }

    public void U3dStartCheckObb()
    {
        mAndroidObj.Call(BridgeUtil.Unity2SdkStartCheckObb);
    }

	}
