// Stand-in for UnityEngine.HideInInspector (the Unity editor is not here): it only marks a field.
namespace UnityEngine
{
    [System.AttributeUsage(System.AttributeTargets.Field)]
    public sealed class HideInInspector : System.Attribute
    {
    }
}
