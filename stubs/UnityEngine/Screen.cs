// Engine stand-in (plain stand-in for Unity): Screen: sizes and settings the host sets.
namespace UnityEngine
{
    public static class Screen
    {
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
        public static int sleepTimeout { get; set; } = -2;
    }
}
