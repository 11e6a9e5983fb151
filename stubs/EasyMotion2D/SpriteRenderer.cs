// Stand-in for EasyMotion2D's SpriteRenderer (the sprite animation plug-in is not here): the clips here have no frames, so it has no sprite parts and draws nothing.
using UnityEngine;

namespace EasyMotion2D
{
    public class SpriteRenderer : MonoBehaviour
    {
        /// <summary>
        /// The sprite part of that name in the drawn frame: there is none here.
        /// </summary>
        public SpriteTransform GetSpriteTransform(string name)
        {
            return null;
        }
    }
}
