// Stand-in for UnityEngine.GameObject (the Unity engine is not here): a node of the scene tree with its components, active flag and messages.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal List<Component> m_Components = new List<Component>();
        internal bool m_InScene;
        internal bool m_Active;
        Transform m_Transform;

        public GameObject(string name)
            : this(name, true, true)
        {
        }

        /// <summary>
        /// A prefab read by Resources.Load is not in the scene: it gets no messages and Find does
        /// not see it until it is instantiated.
        /// </summary>
        internal GameObject(string name, bool inScene, bool active)
        {
            this.name = name;
            m_InScene = inScene;
            m_Active = active;
            m_Transform = (Transform)AddComponent(typeof(Transform));
            if (inScene)
            {
                EngineHost.m_Objects.Add(this);
            }
        }

        public Transform transform
        {
            get { return m_Transform; }
        }

        /// <summary>
        /// The object's own flag, as in this engine version: children keep theirs.
        /// </summary>
        public bool active
        {
            get { return m_Active; }
            set
            {
                if (m_Active == value)
                {
                    return;
                }
                m_Active = value;
                if (!m_InScene)
                {
                    return;
                }
                foreach (Component c in m_Components.ToArray())
                {
                    if (value)
                    {
                        c.Activate();
                    }
                    else
                    {
                        c.Deactivate();
                    }
                }
            }
        }

        public void SetActiveRecursively(bool state)
        {
            active = state;
            foreach (Transform child in m_Transform.m_Children.ToArray())
            {
                child.gameObject.SetActiveRecursively(state);
            }
        }

        internal void ActivateComponents()
        {
            foreach (Component c in m_Components.ToArray())
            {
                c.Activate();
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.m_GameObject = this;
            m_Components.Add(c);
            if (m_InScene && m_Active)
            {
                c.Activate();
            }
            return c;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_Components)
            {
                if (type.IsInstanceOfType(c) && !c.m_Destroyed)
                {
                    return c;
                }
            }
            return null;
        }

        /// <summary>
        /// Looks at this object and its children, active ones only.
        /// </summary>
        public T GetComponentInChildren<T>() where T : Component
        {
            T[] found = GetComponentsInChildren<T>();
            return found.Length > 0 ? found[0] : null;
        }

        public T[] GetComponentsInChildren<T>() where T : Component
        {
            List<T> found = new List<T>();
            CollectInChildren(found);
            return found.ToArray();
        }

        void CollectInChildren<T>(List<T> found) where T : Component
        {
            if (!m_Active)
            {
                return;
            }
            foreach (Component c in m_Components)
            {
                if (c is T && !c.m_Destroyed)
                {
                    found.Add((T)c);
                }
            }
            foreach (Transform child in m_Transform.m_Children)
            {
                child.gameObject.CollectInChildren(found);
            }
        }

        public void SendMessage(string methodName, SendMessageOptions options)
        {
            SendMessage(methodName, null, options);
        }

        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            if (!Deliver(methodName, value) && options == SendMessageOptions.RequireReceiver)
            {
                // Unity reports a missing receiver as an error in its console; this stub writes a
                // plain log line through Debug.Log.
                Debug.Log("SendMessage " + methodName + " has no receiver!");
            }
        }

        public void BroadcastMessage(string methodName, SendMessageOptions options)
        {
            BroadcastMessage(methodName, null, options);
        }

        public void BroadcastMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            if (!Broadcast(methodName, value) && options == SendMessageOptions.RequireReceiver)
            {
                Debug.Log("BroadcastMessage " + methodName + " has no receiver!");
            }
        }

        bool Broadcast(string methodName, object value)
        {
            bool received = Deliver(methodName, value);
            foreach (Transform child in m_Transform.m_Children.ToArray())
            {
                received |= child.gameObject.Broadcast(methodName, value);
            }
            return received;
        }

        /// <summary>
        /// Calls the method of that name, private ones too, on each script of this object; an
        /// inactive object gets no messages.
        /// </summary>
        bool Deliver(string methodName, object value)
        {
            if (!m_Active || m_Destroyed)
            {
                return false;
            }
            bool received = false;
            foreach (Component c in m_Components.ToArray())
            {
                received |= c.Invoke(methodName, value);
            }
            return received;
        }

        /// <summary>
        /// The first active object in the scene with that name.
        /// </summary>
        public static GameObject Find(string name)
        {
            // Only the whole name is compared here, so a name containing slashes matches nothing
            // unless an object has exactly that name; Unity's Find reads such a name as a path
            // down the hierarchy.
            foreach (GameObject go in EngineHost.m_Objects)
            {
                if (go.m_Active && !go.m_Destroyed && go.name == name)
                {
                    return go;
                }
            }
            return null;
        }
    }
}
