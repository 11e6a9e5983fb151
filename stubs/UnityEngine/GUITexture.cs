// Stand-in for UnityEngine.GUITexture (the renderer is not here): a texture placed at its transform, drawn by no one.
namespace UnityEngine
{
    public class GUITexture : Behaviour
    {
        public Texture texture;
    }
}
