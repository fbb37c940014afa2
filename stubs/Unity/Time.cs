// Stand-in for Unity's Time (no engine here): a fixed frame step of 0.02 s of game time, scaled by timeScale; Host advances it.
namespace UnityEngine
{
    public static class Time
    {
        internal static double now, unscaled, levelStart;

        public static float timeScale { get; set; } = 1;
        public static float time { get { return (float)now; } }
        public static float deltaTime { get { return 0.02f * timeScale; } }
        public static float timeSinceLevelLoad { get { return (float)(now - levelStart); } }
        public static float realtimeSinceStartup { get { return (float)unscaled; } }

        internal static void Advance()
        {
            now += deltaTime;
            unscaled += 0.02;
        }

        internal static void Reset()
        {
            now = unscaled = levelStart = 0;
            timeScale = 1;
        }
    }
}
