// Stand-in for UnityEngine.GUIUtility (the renderer is not here): nothing is drawn, so nothing is turned or scaled.
namespace UnityEngine
{
    public static class GUIUtility
    {
        public static void ScaleAroundPivot(Vector2 scale, Vector2 pivotPoint)
        {
        }

        public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
        {
        }
    }
}
