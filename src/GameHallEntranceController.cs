/*
 * Shows or hides the Kakao friend button on the main function bar. It finds the bar entry whose
 * button is the assigned Kakao object, sets that entry's enable flag from the platform's
 * main-scene Kakao setting, and asks the bar to refresh.
 */
using UnityEngine;

public class GameHallEntranceController : MonoBehaviour {
    public GameObject kakaoFriendEntrance;

    void Start() {
        MainFunctionButtonController mainFunctionBarController = GetComponent<MainFunctionButtonController>();
        if (mainFunctionBarController != null) {
            for (int index = 0, length = mainFunctionBarController.btn_objects.Length; index < length; ++index) {
                MainButtonObject btnObject = mainFunctionBarController.btn_objects[index];
                // Entries are matched by object reference. The loop stops at the first match, so
                // any later duplicate entries are left unchanged.
                if (btnObject.btn != null && btnObject.btn == this.kakaoFriendEntrance) {
                    if (PlatformLogicManager.SharedManager().IsShowKakaoAtMainScene()) {
                        btnObject.enable = true;
                    } else {
                        btnObject.enable = false;
                    }
                    // This is set only when a matching entry was found; if there is none, the bar
                    // is not touched.
                    mainFunctionBarController.refreshNow = true;
                    break;
                }
            }
        }
    }
}
