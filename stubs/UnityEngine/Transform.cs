// Stand-in for UnityEngine.Transform (the Unity engine is not here): the place in the tree and the position, translation only.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal List<Transform> m_Children = new List<Transform>();
        Transform m_Parent;
        Vector3 m_LocalPosition;
        Vector3 m_LocalScale = Vector3.one;

        public Vector3 localPosition
        {
            get { return m_LocalPosition; }
            set { m_LocalPosition = value; }
        }

        public Vector3 localScale
        {
            get { return m_LocalScale; }
            set { m_LocalScale = value; }
        }

        public Vector3 position
        {
            get { return m_Parent == null ? m_LocalPosition : m_Parent.position + m_LocalPosition; }
            set { m_LocalPosition = m_Parent == null ? value : value - m_Parent.position; }
        }

        /// <summary>
        /// A new parent keeps the object where it is in the world.
        /// </summary>
        public Transform parent
        {
            get { return m_Parent; }
            set
            {
                Vector3 world = position;
                if (m_Parent != null)
                {
                    m_Parent.m_Children.Remove(this);
                }
                m_Parent = value;
                if (value != null)
                {
                    value.m_Children.Add(this);
                }
                position = world;
            }
        }

        /// <summary>
        /// A child by name or by path ("a/b"), active or not.
        /// </summary>
        public Transform Find(string name)
        {
            Transform found = this;
            foreach (string part in name.Split('/'))
            {
                found = found.m_Children.Find(c => c.name == part);
                if (found == null)
                {
                    return null;
                }
            }
            return found;
        }

        public Vector3 InverseTransformPoint(Vector3 position)
        {
            return position - this.position;
        }
    }
}
