// Stand-in for UnityEngine.ExecuteInEditMode (the editor is not here): it changes nothing.
namespace UnityEngine
{
    [System.AttributeUsage(System.AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : System.Attribute
    {
    }
}
