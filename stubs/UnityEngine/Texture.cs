// Stand-in for UnityEngine.Texture (the renderer is not here): a size and no pixels.
namespace UnityEngine
{
    public class Texture : Object
    {
        public virtual int width { get; set; }

        public virtual int height { get; set; }
    }
}
