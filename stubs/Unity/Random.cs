// Stand-in for Unity's Random (no engine here): seeded with 12345, or with the environment variable RANDOM_SEED, so that runs repeat.
using System;

namespace UnityEngine
{
    public static class Random
    {
        static System.Random generator = NewGenerator();

        static System.Random NewGenerator()
        {
            int seed;
            return new System.Random(int.TryParse(Environment.GetEnvironmentVariable("RANDOM_SEED"), out seed) ? seed : 12345);
        }

        internal static void Reset() { generator = NewGenerator(); }

        public static int Range(int min, int max) { return max <= min ? min : generator.Next(min, max); }
        public static float Range(float min, float max) { return min + (float)generator.NextDouble() * (max - min); }
        public static float value { get { return (float)generator.NextDouble(); } }
    }
}
