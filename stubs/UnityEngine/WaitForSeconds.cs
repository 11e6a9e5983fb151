// Stand-in for UnityEngine.WaitForSeconds (the Unity engine is not here): a coroutine yields it to wait that long in frame time.
namespace UnityEngine
{
    public sealed class WaitForSeconds
    {
        internal float m_Seconds;

        public WaitForSeconds(float seconds)
        {
            m_Seconds = seconds;
        }
    }
}
