// Stand-in for NGUITools of the NGUI plug-in (not here): adding a child from a prefab, and finding a component up the tree.
using UnityEngine;

public static class NGUITools
{
    /// <summary>
    /// A copy of the prefab under parent, at its origin with unit scale.
    /// </summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = (GameObject)Object.Instantiate(prefab);
        go.transform.parent = parent.transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        return go;
    }

    public static T FindInParents<T>(GameObject go) where T : Component
    {
        for (Transform t = go.transform; t != null; t = t.parent)
        {
            T found = t.GetComponent<T>();
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }
}
