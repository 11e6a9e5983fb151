// Stand-in for UnityEngine.Application (the Unity engine is not here): the data folder beside the program; a level load is only recorded (scenes are not written) and Quit tells the host.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        public static string persistentDataPath
        {
            get { return Directory.CreateDirectory(Path.Combine(AppContext.BaseDirectory, "PersistentData")).FullName; }
        }

        public static string loadedLevelName { get; private set; }

        public static void LoadLevelAsync(string levelName)
        {
            Debug.Log("Application.LoadLevelAsync " + levelName);
            loadedLevelName = levelName;
        }

        public static void Quit()
        {
            Debug.Log("Application.Quit");
            EngineHost.QuitRequested = true;
        }
    }
}
