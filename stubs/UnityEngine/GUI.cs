// Stand-in for UnityEngine.GUI (the renderer is not here): it keeps the GUI matrix and draws nothing.
namespace UnityEngine
{
    public static class GUI
    {
        public static Matrix4x4 matrix;

        public static void DrawTexture(Rect position, Texture image)
        {
        }
    }
}
