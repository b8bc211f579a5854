// Engine stand-in (plain stand-in for Unity): random numbers.
namespace UnityEngine
{
    public static class Random
    {
        static readonly System.Random rng = new System.Random();

        // A float from min to max.
        public static float Range(float min, float max) => min + (float)rng.NextDouble() * (max - min);
        // Max excluded; returns min when the range is empty.
        public static int Range(int min, int max) => max <= min ? min : rng.Next(min, max);
    }
}
