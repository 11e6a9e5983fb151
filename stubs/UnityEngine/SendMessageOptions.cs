// Stand-in for UnityEngine.SendMessageOptions (the Unity engine is not here).
namespace UnityEngine
{
    public enum SendMessageOptions
    {
        RequireReceiver,
        DontRequireReceiver
    }
}
