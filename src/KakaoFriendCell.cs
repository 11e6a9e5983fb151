/*
 * Renders one friend row: the name, the message-block state, an optional head image loaded from a
 * URL, and an action button labelled by the friend's tag and type. A click forwards the friend to
 * the nearest KakaoFriendController up the hierarchy, which queues a message. That controller
 * later broadcasts OnFriendMessageSended so the matching invite row switches to its invited label.
 * OnDisable clears everything, so a reused cell starts blank.
 */
using UnityEngine;
using System.Collections;

public class KakaoFriendCell : MonoBehaviour {

    public UITexture imageTexture;
    public UILabel nikenameLabel;
    public UILabel messageBlockLabel;
    public UILabel operationLabel;
    public GameObject operationObj;
    
    private KakaoFriendTag friendTag_;
    private KakaoFriendType frientType_;
    private long friendID_;
    private bool isInvited_;

    private WWW imageWWW_;

    public void SetData(KakaoFriendType type, KakaoFriendTag tag, long fID, string nickname, string friNickname, string imageUrl, bool isMessBlocked, bool isInvited)
    {
        friendTag_ = tag;
        frientType_ = type;
        friendID_ = fID;
        isInvited_ = isInvited;

        string showName = nickname;
        // The friend nickname is appended only when both names are set: "Kim" and "Lee" give
        // "Kim(Lee)". An empty first name leaves the label empty.
        if (!string.IsNullOrEmpty(showName) && !string.IsNullOrEmpty(friNickname))
        {
            showName += "(" + friNickname + ")";
        }
        nikenameLabel.text = showName;
        // NGUI colour markup shows OFF in black when blocked and ON in cyan otherwise.
        messageBlockLabel.text = (isMessBlocked ? "[000000]OFF[-]" : "[00FFFF]ON[-]");

        if (!string.IsNullOrEmpty(imageUrl))
        {
            // Started by name so OnDisable can stop it by the same name.
            StartCoroutine("LoadHeadImage", imageUrl);
        }

        if (tag == KakaoFriendTag.AppFriend)
        {
            if (type == KakaoFriendType.Other)
            {
                operationObj.SetActiveRecursively(false);
            }
            else if (type == KakaoFriendType.InPVEMore || type == KakaoFriendType.InPVP)
            {
                operationObj.SetActiveRecursively(true);
                operationLabel.text = CDataMgr.GetText(8405);
            }
        }
        else if (tag == KakaoFriendTag.UnappFriend)
        {
            // Non-app friends always get a button, labelled by whether an invite was already sent.
            operationObj.SetActiveRecursively(true);
            if (!isInvited)
            {                
                operationLabel.text = CDataMgr.GetText(8389);
            }
            else
            {
                operationLabel.text = CDataMgr.GetText(8390);
            }
        }
        else
        {
            operationObj.SetActiveRecursively(false);
        }
    }

    void OnOperationBtnClick()
    {
        // An already invited non-app friend is ignored, so the same invite is not queued again.
        if (friendTag_ == KakaoFriendTag.UnappFriend && isInvited_)
        {
            return;
        }

        KakaoFriendController ctrl = NGUITools.FindInParents<KakaoFriendController>(this.gameObject);
        if (ctrl != null)
        {
            ctrl.CellSendMessageToKakaoFriend(friendID_, frientType_, friendTag_);
        }
    }

    IEnumerator LoadHeadImage(string url)
    {
        imageWWW_ = new WWW(url);
        yield return imageWWW_;
        // When loading fails, the texture keeps its current material.
        if (imageWWW_.isDone && imageWWW_.error == null && imageWWW_.texture != null)
        {            
            Material mat = new Material(Shader.Find("Unlit/Transparent Colored"));
            mat.mainTexture = imageWWW_.texture;
            imageTexture.material = mat;
            // The image is shown at 108 by 108 and depth 3 whatever the source size.
            imageTexture.transform.localScale = new Vector3(108, 108, 1);
            imageTexture.depth = 3;
        }
    }

    void OnFriendMessageSended(long fID)
    {
        // Only the row for this ID reacts, and only on the non-app tab.
        if (fID == friendID_ && friendTag_ == KakaoFriendTag.UnappFriend)
        {
            isInvited_ = true;
            operationLabel.text = CDataMgr.GetText(8390);
        }
    }

    void OnDisable()
    {
        // Reset first, so a reused cell shows no old image while the next one loads.
        imageTexture.material = null;
        if (imageWWW_ != null)
        {
            imageWWW_.Dispose();
            imageWWW_ = null;
        }
        nikenameLabel.text = string.Empty;
        messageBlockLabel.text = string.Empty;
        operationLabel.text = string.Empty;
        operationObj.SetActiveRecursively(false);
        StopCoroutine("LoadHeadImage");
    }
}
