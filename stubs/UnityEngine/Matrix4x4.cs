// Stand-in for UnityEngine.Matrix4x4 (the Unity engine is not here): only held and handed back, since nothing is drawn.
namespace UnityEngine
{
    public struct Matrix4x4
    {
    }
}
