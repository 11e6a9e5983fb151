// Stand-in for UnityEngine.Debug (the Unity engine is not here): the log goes to the console.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}
