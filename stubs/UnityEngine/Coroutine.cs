// Stand-in for UnityEngine.Coroutine (the Unity engine is not here): a running routine, its name and when it goes on.
using System.Collections;

namespace UnityEngine
{
    public sealed class Coroutine
    {
        internal string m_Name;
        internal IEnumerator m_Routine;
        internal double m_ResumeTime;
        internal int m_Frame;

        internal Coroutine(string name, IEnumerator routine)
        {
            m_Name = name;
            m_Routine = routine;
        }
    }
}
