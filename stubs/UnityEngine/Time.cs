// Stand-in for UnityEngine.Time (the Unity engine is not here): EngineHost.RunFrame sets the frame's time.
namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }
}
