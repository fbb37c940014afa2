// Stand-in for Unity's Debug (no engine here): log lines go to Host.Log.
namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) { Host.Log(message == null ? "Null" : message.ToString()); }
        public static void LogError(object message) { Host.Log("Error: " + (message == null ? "Null" : message.ToString())); }
    }
}
