// Stand-in for UnityEngine.GL (the renderer is not here): these draw nothing.
namespace UnityEngine
{
    public static class GL
    {
        public const int QUADS = 7;

        public static void Begin(int mode)
        {
        }

        public static void End()
        {
        }

        public static void TexCoord2(float x, float y)
        {
        }

        public static void Vertex3(float x, float y, float z)
        {
        }
    }
}
