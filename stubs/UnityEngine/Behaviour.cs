// Stand-in for UnityEngine.Behaviour (the Unity engine is not here): a component that can be enabled and disabled.
namespace UnityEngine
{
    public class Behaviour : Component
    {
        bool m_Enabled = true;

        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value)
                {
                    return;
                }
                m_Enabled = value;
                if (m_Awoken && m_GameObject.m_Active && m_GameObject.m_InScene && !m_Destroyed)
                {
                    Invoke(value ? "OnEnable" : "OnDisable", null);
                }
            }
        }

        internal override bool IsEnabled
        {
            get { return m_Enabled; }
        }
    }
}
