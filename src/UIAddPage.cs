/*
 * Adds a page from a prefab under the controller and appends it to the controller's pages, placing
 * it width past the last page's x. A first page keeps the position AddChild gave it.
 */
using UnityEngine;

/// <summary>
/// 给翻页控件加页
/// </summary>
public class UIAddPage
{
    /// <summary>
    /// 用 prefab 在 controller 下新建一页，放在最后一页之后 width 处
    /// </summary>
    public static GameObject AddOnePage(UIPageController controller, GameObject prefab, int width)
    {
        GameObject[] pages = controller.pages;
        GameObject page = NGUITools.AddChild(controller.gameObject, prefab);
        if (pages.Length > 0)
        {
            page.transform.localPosition = new Vector3(pages[pages.Length - 1].transform.localPosition.x + width, 0, 0);
        }
        // Resize makes a new array, so the result is written back to controller.pages.
        System.Array.Resize(ref pages, pages.Length + 1);
        pages[pages.Length - 1] = page;
        controller.pages = pages;
        return page;
    }
}
