// Engine stand-in (plain stand-in for Unity): float math helpers, with a smooth 2D noise of its own.
using System;

namespace UnityEngine
{
    public static class Mathf
    {
        public const float PI = (float)Math.PI;
        public const float Deg2Rad = PI / 180f;
        public const float Rad2Deg = 180f / PI;

        public static float Abs(float f) => Math.Abs(f);
        public static float Sqrt(float f) => (float)Math.Sqrt(f);
        public static float Sin(float f) => (float)Math.Sin(f);
        public static float Cos(float f) => (float)Math.Cos(f);
        public static int Min(int a, int b) => a < b ? a : b;
        public static float Sign(float f) => f >= 0f ? 1f : -1f;
        public static float Floor(float f) => (float)Math.Floor(f);
        public static int FloorToInt(float f) => (int)Math.Floor(f);
        public static float Round(float f) => (float)Math.Round(f, MidpointRounding.ToEven);
        public static int RoundToInt(float f) => (int)Math.Round(f, MidpointRounding.ToEven);
        public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
        public static float Clamp01(float value) => value < 0f ? 0f : value > 1f ? 1f : value;
        public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);
        public static float Repeat(float t, float length) => Clamp(t - Floor(t / length) * length, 0f, length);

        // Gradient noise on the integer lattice, quintic fade; the result lies in 0..1 (0.5 at lattice points).
        public static float PerlinNoise(float x, float y)
        {
            int xi = (int)Math.Floor(x), yi = (int)Math.Floor(y);
            float xf = x - xi, yf = y - yi;
            float u = Fade(xf), v = Fade(yf);
            float a = Grad(xi, yi, xf, yf), b = Grad(xi + 1, yi, xf - 1f, yf);
            float c = Grad(xi, yi + 1, xf, yf - 1f), d = Grad(xi + 1, yi + 1, xf - 1f, yf - 1f);
            float n = a + (b - a) * u + ((c + (d - c) * u) - (a + (b - a) * u)) * v;
            // Clamping keeps every result inside 0..1, whereas Unity's PerlinNoise can return
            // values slightly below 0 or above 1. The lattice gradients also differ from Unity's,
            // so the same x and y give different numbers than in Unity.
            return Clamp01(0.5f + n * 0.7071f);
        }

        static float Fade(float t) => t * t * t * (t * (t * 6f - 15f) + 10f);

        static float Grad(int ix, int iy, float dx, float dy)
        {
            uint h = (uint)ix * 0x8da6b343u ^ (uint)iy * 0xd8163841u;
            h ^= h >> 13; h *= 0x5bd1e995u; h ^= h >> 15;
            double ang = (h & 0xffff) * (2.0 * Math.PI / 65536.0);
            return (float)(Math.Cos(ang) * dx + Math.Sin(ang) * dy);
        }
    }
}
