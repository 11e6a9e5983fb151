// Stand-in for UnityEngine.Object (the Unity engine is not here): names, Destroy at the end of the frame, Instantiate, FindObjectsOfType, and the engine's null for destroyed objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool m_Destroyed;
        string m_Name = string.Empty;

        public virtual string name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        /// <summary>
        /// As in the engine, the object goes at the end of the current frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj != null && !EngineHost.m_DestroyQueue.Contains(obj))
            {
                EngineHost.m_DestroyQueue.Add(obj);
            }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            // Scenes are never unloaded here (Application.LoadLevelAsync only records the level),
            // so every object already survives a load.
        }

        /// <summary>
        /// Copies a GameObject tree with its components; references inside the tree point at the
        /// copies.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            GameObject source = (GameObject)original;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(source, null, map);
            copy.name = source.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                Component from = pair.Key as Component;
                if (from != null && !(from is Transform))
                {
                    CopyFields(from, pair.Value, from.GetType(), map);
                }
            }
            foreach (Object o in map.Values)
            {
                GameObject go = o as GameObject;
                if (go != null && go.active)
                {
                    go.ActivateComponents();
                }
            }
            return copy;
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> found = new List<Object>();
            foreach (GameObject go in EngineHost.m_Objects)
            {
                if (!go.active || go.m_Destroyed)
                {
                    continue;
                }
                foreach (Component c in go.m_Components)
                {
                    if (type.IsInstanceOfType(c))
                    {
                        found.Add(c);
                    }
                }
            }
            Object[] result = (Object[])Array.CreateInstance(type, found.Count);
            found.CopyTo(result);
            return result;
        }

        static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name, true, false);
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.parent = parent;
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localScale = source.transform.localScale;
            foreach (Component c in source.m_Components)
            {
                if (!(c is Transform))
                {
                    map[c] = copy.AddComponent(c.GetType());
                }
            }
            foreach (Transform child in source.transform.m_Children)
            {
                CopyTree(child.gameObject, copy.transform, map);
            }
            copy.m_Active = source.active;
            return copy;
        }

        /// <summary>
        /// Copies what the engine serializes: public fields and [SerializeField] ones.
        /// </summary>
        static void CopyFields(object from, object to, Type type, Dictionary<Object, Object> map)
        {
            for (Type t = type; t != null && t != typeof(Component) && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (field.IsPublic || field.IsDefined(typeof(SerializeField), false))
                    {
                        field.SetValue(to, CopyValue(field.GetValue(from), map));
                    }
                }
            }
        }

        static object CopyValue(object value, Dictionary<Object, Object> map)
        {
            if (value == null || value is string || value.GetType().IsValueType)
            {
                return value;
            }
            Object reference = value as Object;
            if (reference != null)
            {
                Object copy;
                return map.TryGetValue(reference, out copy) ? copy : value;
            }
            Type type = value.GetType();
            IList list = value as IList;
            if (list != null)
            {
                IList copy = type.IsArray ? Array.CreateInstance(type.GetElementType(), list.Count) : (IList)Activator.CreateInstance(type);
                for (int i = 0; i < list.Count; ++i)
                {
                    if (type.IsArray)
                    {
                        copy[i] = CopyValue(list[i], map);
                    }
                    else
                    {
                        copy.Add(CopyValue(list[i], map));
                    }
                }
                return copy;
            }
            if (type.IsDefined(typeof(SerializableAttribute), false))
            {
                object copy = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(type);
                CopyFields(value, copy, type, map);
                return copy;
            }
            return value;
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.m_Destroyed;
            bool bNull = (object)b == null || b.m_Destroyed;
            if (aNull || bNull)
            {
                return aNull && bNull;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return name;
        }
    }
}
