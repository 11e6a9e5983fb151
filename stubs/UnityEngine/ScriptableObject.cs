// Stand-in for UnityEngine.ScriptableObject (the Unity engine is not here): a data asset.
namespace UnityEngine
{
    public class ScriptableObject : Object
    {
    }
}
