using UnityEngine;

/// <summary>
/// 地图列表中的一页和它的战役
/// </summary>
public class tmpMapObj
{
    public GameObject m_GameMap;
    public int MapIdx;
}
