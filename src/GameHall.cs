/*
 * Drives the game hall scene. On start it switches off two components and tells Client the hall is
 * ready; each frame it pumps the Client singleton. While enabled, it listens for a resource-filter
 * reload, which forces a quit dialog.
 */
using UnityEngine;
/// <summary>
/// 游戏大厅
/// </summary>
public class GameHall : MonoBehaviour
{
    private void Start()
    {
        this.GetComponent<ChatWindow>().enabled = false;
        //特效暂时用不到屏蔽这个脚本提高代码效率
        this.GetComponent<ScreenEffect>().enabled = false;
        Client.DoEnterHall();   //通知游戏大厅数据加载完毕
    }
    /// <summary>
    /// 总的update方法 每次添加通知回调后加到这里面
    /// </summary>
    private void Update()
    {
        Singleton<Client>.Instance.Update();
    }
    //百分比资源通知客户端弹框
    private void OnEnable()
    {
        RFVersionManager.SharedInstance().OnRoleLevelInitOrChanged(Client.ClientRole.level);
        // Subscribed on enable and removed on disable, so the handler is attached once per enable
        // cycle; an update already pending is shown right away.
        RFVersionManager.SharedInstance().resouceFilterReload += OnResouceFilterReload;
        if (RFVersionManager.SharedInstance().IsNeedUpdate)
        {
            OnResouceFilterReload();
        }
    }

    private void OnDisable()
    {
        RFVersionManager.SharedInstance().resouceFilterReload -= OnResouceFilterReload;
    }

    private void OnResouceFilterReload()
    {
        MessageBox tipDialog = new MessageBox();
        tipDialog.ShowSingleBtn(
            "Prefab/UI/MessageBoxLarge",

            Singleton<InnerLocalization>.Instance.GetLocalizationText("DownloadFilterResourceScene", string.Empty),

            GameObject.Find("MainUIPanel"),
            new MessageBox.OnOK(delegate()
            {
                // The dialog has only this one button, and confirming it quits the game.
                Singleton<Client>.Instance.QuitGame();
            }),
            
            Singleton<InnerLocalization>.Instance.GetLocalizationText("DownloadLabel", string.Empty));
    }
}
