// Stand-in for Unity's Application (no engine here): level loading at the end of the frame through Host, quitting, the data folder.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        public static int loadedLevel { get { return Host.loadedLevel; } }
        public static bool isEditor { get { return false; } }

        // The folder named by PERSISTENT_DATA_PATH, else "data" under the working folder; made when missing.
        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(path)) path = Path.Combine(Directory.GetCurrentDirectory(), "data");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        public static void LoadLevel(int index) { Host.QueueLoad(index, null); }
        public static void LoadLevel(string name) { Host.QueueLoad(-1, name); }

        // Quits at the end of the frame, after OnApplicationQuit, unless a script calls CancelQuit.
        public static void Quit() { Host.quitRequested = true; }
        public static void CancelQuit() { Host.quitCancelled = true; }
    }
}
