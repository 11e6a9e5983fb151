// Stand-in for UnityEngine.Screen (the device is not here): the host sets the screen size.
namespace UnityEngine
{
    public static class Screen
    {
        public static int width = 960;
        public static int height = 640;
    }
}
