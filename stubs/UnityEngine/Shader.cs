// Stand-in for UnityEngine.Shader (the renderer is not here): a shader by name that draws nothing.
namespace UnityEngine
{
    public class Shader : Object
    {
        public static Shader Find(string name)
        {
            Shader shader = new Shader();
            shader.name = name;
            return shader;
        }
    }
}
