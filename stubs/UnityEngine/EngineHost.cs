// Stand-in for the Unity engine's player loop (the engine is not here): the host (the example, the tests) runs the frames with RunFrame.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class EngineHost
    {
        internal static List<GameObject> m_Objects = new List<GameObject>();
        internal static List<Object> m_DestroyQueue = new List<Object>();
        internal static int m_FrameCount;
        internal static double m_Time;

        /// <summary>
        /// Set by Application.Quit: the host ends its frames.
        /// </summary>
        public static bool QuitRequested { get; internal set; }

        /// <summary>
        /// One frame: pending Start, Update, the coroutines that are due, LateUpdate, then what
        /// was destroyed goes; time moves on by deltaTime.
        /// </summary>
        public static void RunFrame(float deltaTime)
        {
            ++m_FrameCount;
            m_Time += deltaTime;
            Time.deltaTime = deltaTime;
            List<MonoBehaviour> scripts = new List<MonoBehaviour>();
            foreach (GameObject go in m_Objects.ToArray())
            {
                foreach (Component c in go.m_Components)
                {
                    if (c is MonoBehaviour)
                    {
                        scripts.Add((MonoBehaviour)c);
                    }
                }
            }
            foreach (MonoBehaviour s in scripts)
            {
                if (IsRunning(s) && !s.m_Started)
                {
                    s.m_Started = true;
                    s.Invoke("Start", null);
                }
            }
            Send(scripts, "Update");
            foreach (MonoBehaviour s in scripts)
            {
                if (s.gameObject.m_Active && !s.m_Destroyed)
                {
                    s.StepCoroutines();
                }
            }
            Send(scripts, "LateUpdate");
            while (m_DestroyQueue.Count > 0)
            {
                Object o = m_DestroyQueue[0];
                m_DestroyQueue.RemoveAt(0);
                DestroyNow(o);
            }
        }

        /// <summary>
        /// Unloads the scene: every object is destroyed, with its OnDisable and OnDestroy.
        /// </summary>
        public static void Reset()
        {
            foreach (GameObject go in m_Objects.ToArray())
            {
                DestroyNow(go);
            }
            m_DestroyQueue.Clear();
            QuitRequested = false;
        }

        static bool IsRunning(MonoBehaviour s)
        {
            return s.m_Awoken && s.enabled && s.gameObject.m_Active && !s.m_Destroyed;
        }

        static void Send(List<MonoBehaviour> scripts, string message)
        {
            foreach (MonoBehaviour s in scripts)
            {
                if (IsRunning(s) && s.m_Started)
                {
                    s.Invoke(message, null);
                }
            }
        }

        static void DestroyNow(Object o)
        {
            GameObject go = o as GameObject;
            Component c = o as Component;
            if (go != null)
            {
                foreach (Transform child in go.transform.m_Children.ToArray())
                {
                    DestroyNow(child.gameObject);
                }
                foreach (Component each in go.m_Components.ToArray())
                {
                    each.Teardown();
                }
                go.transform.parent = null;
                m_Objects.Remove(go);
            }
            else if (c != null && !(c is Transform))
            {
                c.Teardown();
                c.gameObject.m_Components.Remove(c);
            }
            o.m_Destroyed = true;
        }
    }
}
