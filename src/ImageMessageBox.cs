/*
 * Loads the image message box prefab and adds it under parentGO at local z = -10. It then sets the
 * callback object and message, and assigns both sprites, resizing each to its pixel size.
 */
using UnityEngine;

public class ImageMessageBox
{
    public static readonly int DefaultMessageBoxUIDepth = -10;
    public void Show(string message, string spriteTitleName, string spriteContentName, GameObject parentGO, GameObject cbgo)
    {
        GameObject tmpPrefab = (GameObject)Resources.Load("Prefab/UI/ImageMessageBox", typeof(GameObject));
        // The z set next is local to parentGO.
        GameObject go=(GameObject)NGUITools.AddChild(parentGO,tmpPrefab);
        Vector3 vz = go.transform.localPosition;
        vz.z = DefaultMessageBoxUIDepth;
        go.transform.localPosition = vz;
        UIImageMessageBox uiImageMessageBox = go.GetComponent<UIImageMessageBox>();
        uiImageMessageBox.CallbackGO = cbgo;
        uiImageMessageBox.Message = message;
        uiImageMessageBox.SpriteTitle.spriteName = spriteTitleName;
        uiImageMessageBox.SpriteTitle.MakePixelPerfect();
        uiImageMessageBox.SpriteContent.spriteName = spriteContentName;
        uiImageMessageBox.SpriteContent.MakePixelPerfect();
    }
}
