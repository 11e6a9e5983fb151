// Stand-in for UnityEngine.Material (the renderer is not here): it draws nothing.
namespace UnityEngine
{
    public class Material : Object
    {
        public Material(Shader shader)
        {
        }

        public Texture mainTexture { get; set; }

        public void SetFloat(string propertyName, float value)
        {
        }

        public bool SetPass(int pass)
        {
            return true;
        }
    }
}
