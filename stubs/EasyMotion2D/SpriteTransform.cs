// Stand-in for EasyMotion2D's SpriteTransform (the sprite animation plug-in is not here): a sprite part's place and the sprite drawn there.
using UnityEngine;

namespace EasyMotion2D
{
    public class SpriteTransform
    {
        public Vector2 position;
        public Object sprite;
    }
}
