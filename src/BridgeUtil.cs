/*
 * Holds the method names that PlatformState passes to its Android Java object for the pause,
 * cellular download and Obb check calls.
 */
using UnityEngine;
public static class BridgeUtil
{

    public static readonly string Unity2SdkPausedStateChanged = "unity2SdkPausedStateChanged";

    /**
     * 流量下载
     */
    public static readonly string Unity2SdkResumeDownloadUseCellular = "unity2SdkResumeDownloadUseCellular";

    /**
     * 游戏已经加载完成， 开始进行验证
     */
    public static readonly string Unity2SdkStartCheckObb = "unity2SdkStartCheckObb";

}
