// Stand-in for UnityEngine.SerializeField (the Unity engine is not here): Instantiate copies the fields that carry it.
namespace UnityEngine
{
    [System.AttributeUsage(System.AttributeTargets.Field)]
    public sealed class SerializeField : System.Attribute
    {
    }
}
