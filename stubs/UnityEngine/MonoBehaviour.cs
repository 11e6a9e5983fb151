// Stand-in for UnityEngine.MonoBehaviour (the Unity engine is not here): scripts, with coroutines started and stopped by name.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool m_Started;
        List<Coroutine> m_Routines = new List<Coroutine>();

        public void StartCoroutine(string methodName)
        {
            StartCoroutine(methodName, null);
        }

        /// <summary>
        /// Runs the routine at once up to its first yield; the frames run the rest.
        /// </summary>
        public void StartCoroutine(string methodName, object value)
        {
            MethodInfo m = FindMethod(methodName);
            if (m == null)
            {
                Debug.Log("Coroutine '" + methodName + "' couldn't be started!");
                return;
            }
            IEnumerator routine = (IEnumerator)Run(m, m.GetParameters().Length == 0 ? null : new object[] { value });
            Coroutine c = new Coroutine(methodName, routine);
            m_Routines.Add(c);
            Advance(c);
        }

        public void StopCoroutine(string methodName)
        {
            m_Routines.RemoveAll(c => c.m_Name == methodName);
        }

        internal override void Deactivate()
        {
            base.Deactivate();
            m_Routines.Clear();
        }

        /// <summary>
        /// Moves on each routine whose wait is over: a null or other yield waits one frame, a
        /// WaitForSeconds its time.
        /// </summary>
        internal void StepCoroutines()
        {
            foreach (Coroutine c in m_Routines.ToArray())
            {
                if (m_Routines.Contains(c) && c.m_Frame < EngineHost.m_FrameCount && EngineHost.m_Time >= c.m_ResumeTime - 0.0001)
                {
                    Advance(c);
                }
            }
        }

        void Advance(Coroutine c)
        {
            if (!c.m_Routine.MoveNext())
            {
                m_Routines.Remove(c);
                return;
            }
            WaitForSeconds wait = c.m_Routine.Current as WaitForSeconds;
            c.m_ResumeTime = wait != null ? EngineHost.m_Time + wait.m_Seconds : 0;
            c.m_Frame = EngineHost.m_FrameCount;
        }
    }
}
