// Stand-in for UnityEngine.TextAsset (the Unity engine is not here): a text file that Resources.Load reads.
namespace UnityEngine
{
    public class TextAsset : Object
    {
        string m_Text;

        internal TextAsset(string name, string text)
        {
            this.name = name;
            m_Text = text;
        }

        public string text
        {
            get { return m_Text; }
        }
    }
}
