/*
 * Receives SDK callbacks on a single persistent GameObject and relays each one, under the same
 * method name, to every GameObject whose name has been registered. SharedInstance makes sure one
 * controller exists and passes its object name to PlatformCall. Callbacks then arrive as messages
 * to the methods in the callback region. Listeners register with AddMethodGameObjectName and must
 * stay findable by name, since each relay looks them up again.
 */
using UnityEngine;

using System.Collections.Generic;

//  国内正式渠道 此脚本用于Android
public class PlatformSdkMessageController : MonoBehaviour
{

    static PlatformSdkMessageController mController = null;

    List<string> mGameObjectNameList = new List<string>();
    public static PlatformSdkMessageController SharedInstance()
    {
        if (mController == null)
        {
            // Extra controllers found in the scene lose only their component, not their
            // GameObject; the first one found is kept.
            PlatformSdkMessageController[] ks = FindObjectsOfType(typeof(PlatformSdkMessageController)) as PlatformSdkMessageController[];
            if (ks != null && ks.Length > 0)
            {
                if (ks.Length > 1)
                {
                    for (int i = 1; i < ks.Length; ++i)
                    {
                        Destroy(ks[i]);
                    }
                }
                mController = ks[0];
            }

            // When the scene has no controller, a new object named PlatformSdkMessageObj is
            // created to host one.
            if (mController == null)
            {
                GameObject newCtrl = new GameObject("PlatformSdkMessageObj");
                mController = newCtrl.AddComponent<PlatformSdkMessageController>();
            }

            if (mController != null)
            {
                // The controller is kept across scene loads, and its object name is handed to
                // PlatformCall's SetMessageObjName.
                DontDestroyOnLoad(mController.gameObject);
                Singleton<PlatformCall>.Instance.Call("SetMessageObjName", mController.gameObject.name);
            }
        }

        return mController;
    }


    /// <summary>
    /// Reports whether SharedInstance has set the instance, without creating one.
    /// </summary>
    public static bool IsControllerExist()
    {
        return mController != null;
    }
    void Awake()
    {
        // A second controller that wakes while another is already registered removes its own
        // component, which keeps the static instance unique.
        if (mController != null && mController.gameObject != this.gameObject)
        {
            Destroy(this);
        }

    }


    public void AddMethodGameObjectName(string name)
    {
        // Duplicate names are ignored, so a name registered twice is still messaged only once per
        // relay.
        if (!mGameObjectNameList.Contains(name))
        {
            mGameObjectNameList.Add(name);
        }
    }

    public void RemoveMethodGameObjectName(string name)
    {
        if (mGameObjectNameList.Contains(name))
        {
            mGameObjectNameList.Remove(name);
        }
    }

    void CallToSendMessage(string method, string message)
    {
        Debug.Log("debug : " + method + "  ;  " + message + "  " + mGameObjectNameList.Count);
        for (int i = 0; i < mGameObjectNameList.Count; ++i)
        {
            // GameObject.Find returns only active objects, so inactive or missing listeners are
            // skipped silently. Because lookup is by name, only one object per name is reached,
            // and DontRequireReceiver lets listeners without the method ignore the message.
            GameObject obj = GameObject.Find(mGameObjectNameList[i]);
            if (obj != null)
            {
                obj.SendMessage(method, message, SendMessageOptions.DontRequireReceiver);
            }
        }
    }
    #region Sdk call back

    /// <summary>
    /// Each handler in this region relays its message unchanged under its own method name.
    /// </summary>
    void onSdkInitFinish(string message)
    {
        CallToSendMessage("onSdkInitFinish", message);
    }

    void onLoginFinish(string message)
    {
        CallToSendMessage("onLoginFinish", message);
    }

    void onCancelLogin(string message)
    {
        CallToSendMessage("onCancelLogin", message);
    }

    //dnyid
    void OnSdk2UnityLocalUser(string message)
    {
        CallToSendMessage("OnSdk2UnityLocalUser", message);
    }

    void OnSdk2UnityFriends(string message)
    {
        CallToSendMessage("OnSdk2UnityFriends", message);
    }

    void OnSdk2UnityLogout(string message)
    {
        CallToSendMessage("OnSdk2UnityLogout", message);
    }

    void OnSdk2UnityUnregister(string message)
    {
        CallToSendMessage("OnSdk2UnityUnregister", message);
    }

    void OnSdk2UnitySendMessage(string message)
    {
        CallToSendMessage("OnSdk2UnitySendMessage", message);
    }

    void OnSdk2UnityPostStory(string message)
    {
        CallToSendMessage("OnSdk2UnityPostStory", message);
    }

    void OnSdk2UnityDebug(string message)
    {
        CallToSendMessage("OnSdk2UnityDebug", message);
    }

    void OnSdk2UnityCommonError(string message)
    {
        CallToSendMessage("OnSdk2UnityCommonError", message);
    }

    void OnSdk2UnitySendMessageError(string message)
    {
        CallToSendMessage("OnSdk2UnitySendMessageError", message);
    }

    void OnSdk2UnityPostStoryError(string message)
    {
        CallToSendMessage("OnSdk2UnityPostStoryError", message);
    }

    void OnSdk2UnityFriendsError(string message)
    {
        CallToSendMessage("OnSdk2UnityFriendsError", message);
    }

    void OnSdk2UnityLogoutError(string message)
    {
        CallToSendMessage("OnSdk2UnityLogoutError", message);
    }

    void OnSdk2UnityUnregisterError(string message)
    {
        CallToSendMessage("OnSdk2UnityUnregisterError", message);
    }

    //mqdsdk
    void onBindOk(string message)
    {
        CallToSendMessage("onBindOk", message);
    }

    void onQueryTmpUser(string message)
    {
        CallToSendMessage("onQueryTmpUser", message);
    }

    void onBindFail(string message)
    {
        CallToSendMessage("onBindFail", message);
    }

    void onRegisterFail(string message)
    {
        CallToSendMessage("onRegisterFail", message);
    }

    void onUserSelfLogin(string message)
    {
        CallToSendMessage("onUserSelfLogin", message);
    }

    void onLoginFail(string message)
    {
        CallToSendMessage("onLoginFail", message);
    }
    #endregion
    /// <summary>
    /// Forwarded like the callbacks above; the transaction text is passed on as given.
    /// </summary>
    void onPayFinish(string transcation)
    {
        /*
         * resultCode; // 编号-601：获取TUserId信息失败， -602：订单创建失败-603:请求计费异常-604：请求交易流水异常-605：发起支付失败。
err              ; // 错误消息	 
contentId        ; // 计费点	 
transcation      ; // 交易流水
orderId          ; // 订单号     
         */
        CallToSendMessage("onPayFinish", transcation);
    }

    void onPaymentFailed(string msg)
    {
        CallToSendMessage("onPaymentFailed", msg);
    }


    void OnSdk2UnityBillingSuccess(string resultMessgae)
    {
        CallToSendMessage("OnSdk2UnityBillingSuccess", resultMessgae);
    }

    void OnSdk2UnityFacebookLogin(string msg)
    {

        Debug.Log("OnSdk2UnityFacebookLogin");

        // The login and share results here are only logged: "0" counts as success and anything
        // else as failure, and no listener is told.
        if (msg == "0")
        {
            Debug.Log("unity Login success");
        }
        else
        {
            Debug.Log("unity Login failed");
        }

    }

    void OnSdk2UnityFacebookShare(string msg)
    {
        Debug.Log("OnSdk2UnityFacebookShare");

        if (msg == "0")
        {
            Debug.Log("unity Share success");
        }
        else
        {
            Debug.Log("unity Share failed");
        }
    }

    void OnSdk2UnityShowMessage(string msg)
    {
        CallToSendMessage("OnSdk2UnityShowMessage", msg);
    }
}
