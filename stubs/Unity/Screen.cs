// Stand-in for Unity's Screen (no engine here): the size Host gives (1024x768 unless the start sets another); cursor flags are kept.
namespace UnityEngine
{
    public static class Screen
    {
        public static int width { get { return Host.ScreenWidth; } }
        public static int height { get { return Host.ScreenHeight; } }
        public static bool showCursor { get; set; } = true;
        public static bool lockCursor { get; set; }
    }
}
