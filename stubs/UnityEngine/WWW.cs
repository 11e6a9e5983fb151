// Stand-in for UnityEngine.WWW (there is no network here): a file:// URL reads the file at once; any other URL ends with an error.
using System;
using System.IO;

namespace UnityEngine
{
    public class WWW : IDisposable
    {
        byte[] m_Bytes;

        public WWW(string url)
        {
            if (!url.StartsWith("file://"))
            {
                error = "Couldn't resolve host (no network)";
                return;
            }
            try
            {
                m_Bytes = File.ReadAllBytes(new Uri(url).LocalPath);
            }
            catch (IOException e)
            {
                error = e.Message;
            }
        }

        public bool isDone
        {
            get { return true; }
        }

        public string error { get; private set; }

        /// <summary>
        /// A blank texture of the PNG's size (the pixels are not read).
        /// </summary>
        public Texture2D texture
        {
            get
            {
                if (m_Bytes == null || m_Bytes.Length < 24)
                {
                    return null;
                }
                return new Texture2D(ReadInt(16), ReadInt(20));
            }
        }

        int ReadInt(int at)
        {
            return m_Bytes[at] << 24 | m_Bytes[at + 1] << 16 | m_Bytes[at + 2] << 8 | m_Bytes[at + 3];
        }

        public void Dispose()
        {
            m_Bytes = null;
        }
    }
}
