// Stand-in for EasyMotion2D's SpriteAnimation (the sprite animation plug-in is not here): it keeps its clips by name and the one playing, and draws nothing.
using System.Collections.Generic;
using UnityEngine;

namespace EasyMotion2D
{
    public class SpriteAnimation : MonoBehaviour
    {
        Dictionary<string, SpriteAnimationClip> m_Clips = new Dictionary<string, SpriteAnimationClip>();
        string m_Playing;

        public SpriteAnimationClip clip
        {
            get { return m_Playing != null ? m_Clips[m_Playing] : null; }
        }

        public void Clear()
        {
            m_Clips.Clear();
            m_Playing = null;
        }

        public void AddClip(SpriteAnimationClip clip, string newName)
        {
            m_Clips[newName] = clip;
        }

        public bool Play(string name)
        {
            if (!m_Clips.ContainsKey(name))
            {
                return false;
            }
            m_Playing = name;
            return true;
        }

        /// <summary>
        /// Computes the playing frame's data: the clips here have no frames, so there is none.
        /// </summary>
        public void CalculateData()
        {
        }

        public bool IsPlaying(string name)
        {
            return m_Playing == name;
        }
    }
}
