// Stand-in for UnityEngine.Resources (the Unity engine is not here): reads Resources/ beside the program, text assets (.txt) and prefabs (.prefab, the plain form PrefabReader reads).
using System;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            if (systemTypeInstance.IsAssignableFrom(typeof(GameObject)) && File.Exists(file + ".prefab"))
            {
                return PrefabReader.Read(File.ReadAllLines(file + ".prefab"));
            }
            if (systemTypeInstance.IsAssignableFrom(typeof(TextAsset)) && File.Exists(file + ".txt"))
            {
                return new TextAsset(Path.GetFileName(path), File.ReadAllText(file + ".txt"));
            }
            return null;
        }
    }
}
