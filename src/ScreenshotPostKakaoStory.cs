/*
 * Captures a screenshot and posts it to KakaoStory through the platform layer. OnScreenshot
 * deletes any earlier image, starts the capture and launches a coroutine that polls for the file.
 * Once the file appears, the coroutine registers this object's name with the SDK message
 * controller and requests the post. The SDK then replies through the success or error handler, and
 * both show a centred notice.
 */
using UnityEngine;
using System.Collections;


/************************************************************************/
/* 
            描述: 截图并分享到kakaostroy                                             */
/************************************************************************/

public class ScreenshotPostKakaoStory : MonoBehaviour {

    static readonly string imageName = "kakaostroyscreenshot.png";
    /// <summary>
    /// Existence checks use this full path, while the capture itself is requested by file name
    /// alone.
    /// </summary>
    static readonly string imagePath = Application.persistentDataPath + "/" + imageName;

    /// <summary>
    /// Blocks overlapping captures. It is cleared when polling ends, whether by success or by
    /// timeout.
    /// </summary>
    bool isScreenshoting = false;
    float waitingTotalTime = 0f;

    void OnDistroy() {
        StopCoroutine("CheckImage");
    }

    public void OnScreenshot() {
        if (this.isScreenshoting) {
            return;
        }
        // Deleting the old file first keeps the poll from taking a previous screenshot for the new
        // one.
        if (System.IO.File.Exists(imagePath)) {
            System.IO.File.Delete(imagePath);
        }

        this.isScreenshoting = true;
        this.waitingTotalTime = 0f;
        Application.CaptureScreenshot(imageName);
        StartCoroutine("CheckImage");
    }
    IEnumerator CheckImage() {
        while (true) {
            // Polls every 0.1 s and stops once the counted time passes 10 s, which is about 100
            // checks.
            if (waitingTotalTime > 10f) {
                break;
            }
            if (System.IO.File.Exists(imagePath)) {
                break;
            }
            waitingTotalTime += 0.1f;
            yield return new WaitForSeconds(0.1f);
        }
        //超时，或者成功

        this.isScreenshoting = false;
        // The check is repeated here because the loop also exits on timeout, and only an existing
        // image is posted.
        if (System.IO.File.Exists(imagePath)) {
            PlatformSdkMessageController.SharedInstance().AddMethodGameObjectName(gameObject.name);
            Singleton<PlatformCall>.Instance.Call("U3dPostStory", imagePath);
        }
    }

    void OnSdk2UnityPostStory(string message)
    {
		Client.DoTishiCentre(0, CDataMgr.GetText(8406), 0);
    }

    void OnSdk2UnityPostStoryError(string message)
    {
		// Expects a JSON payload with a "message" field, whose text becomes the notice.
		LitJson.JsonData jsonData = LitJson.JsonMapper.ToObject(message);
		string infoInfo = jsonData["message"].ToString();

		Client.DoTishiCentre(0, infoInfo, 0);

    }
}
