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

        public static bool isPlaying
        {
            get { return true; }
        }

        /// <summary>
        /// Writes a blank PNG (there is no screen); a bare file name goes under persistentDataPath.
        /// </summary>
        public static void CaptureScreenshot(string filename)
        {
            File.WriteAllBytes(Path.Combine(persistentDataPath, filename), Convert.FromBase64String(
                "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAAC0lEQVR4nGNgAAIAAAUAAXpeqz8AAAAASUVORK5CYII="));
        }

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
