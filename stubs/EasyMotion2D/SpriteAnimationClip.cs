// Stand-in for EasyMotion2D's SpriteAnimationClip (the sprite animation plug-in is not here): a named clip with no frames to draw.
namespace EasyMotion2D
{
    public class SpriteAnimationClip : UnityEngine.Object
    {
        public static SpriteAnimationClip Duplicate(SpriteAnimationClip clip, bool deep)
        {
            SpriteAnimationClip copy = new SpriteAnimationClip();
            copy.name = clip.name;
            return copy;
        }
    }
}
