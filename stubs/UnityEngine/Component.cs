// Stand-in for UnityEngine.Component (the Unity engine is not here): what sits on a GameObject, and the engine's messages to it by reflection.
using System;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject m_GameObject;
        internal bool m_Awoken;

        public GameObject gameObject
        {
            get { return m_GameObject; }
        }

        public Transform transform
        {
            get { return m_GameObject.transform; }
        }

        public override string name
        {
            get { return m_GameObject.name; }
            set { m_GameObject.name = value; }
        }

        public T GetComponent<T>() where T : Component
        {
            return m_GameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>() where T : Component
        {
            return m_GameObject.GetComponentInChildren<T>();
        }

        public T[] GetComponentsInChildren<T>() where T : Component
        {
            return m_GameObject.GetComponentsInChildren<T>();
        }

        public void SendMessage(string methodName, SendMessageOptions options)
        {
            m_GameObject.SendMessage(methodName, null, options);
        }

        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            m_GameObject.SendMessage(methodName, value, options);
        }

        public void BroadcastMessage(string methodName, SendMessageOptions options)
        {
            m_GameObject.BroadcastMessage(methodName, null, options);
        }

        public void BroadcastMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            m_GameObject.BroadcastMessage(methodName, value, options);
        }

        internal virtual bool IsEnabled
        {
            get { return true; }
        }

        /// <summary>
        /// Awake the first time the object is active, then OnEnable when enabled.
        /// </summary>
        internal void Activate()
        {
            if (!m_Awoken)
            {
                m_Awoken = true;
                Invoke("Awake", null);
            }
            if (IsEnabled && m_GameObject.m_Active && !m_Destroyed)
            {
                Invoke("OnEnable", null);
            }
        }

        internal virtual void Deactivate()
        {
            if (m_Awoken && IsEnabled)
            {
                Invoke("OnDisable", null);
            }
        }

        internal void Teardown()
        {
            if (m_Destroyed)
            {
                return;
            }
            if (m_GameObject.m_Active)
            {
                Deactivate();
            }
            if (m_Awoken)
            {
                Invoke("OnDestroy", null);
            }
            m_Destroyed = true;
        }

        internal MethodInfo FindMethod(string methodName)
        {
            for (Type t = GetType(); t != typeof(Component); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name == methodName && m.GetParameters().Length <= 1)
                    {
                        return m;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Calls the method of that name if this script has one, with the value when it takes one.
        /// </summary>
        internal bool Invoke(string methodName, object value)
        {
            MethodInfo m = FindMethod(methodName);
            if (m == null)
            {
                return false;
            }
            Run(m, m.GetParameters().Length == 0 ? null : new object[] { value });
            return true;
        }

        internal object Run(MethodInfo m, object[] args)
        {
            try
            {
                return m.Invoke(this, args);
            }
            catch (TargetInvocationException e)
            {
                // An exception thrown inside a message method is rethrown to the caller here, so
                // it ends the whole RunFrame or SendMessage call; Unity logs an exception from
                // Update and the other engine messages and goes on with the next script.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                return null;
            }
        }
    }
}
