// Stand-in for the Unity engine's Random, drawn from System.Random.
namespace UnityEngine;

public static class Random
{
    private static System.Random generator = new System.Random();

    public static int seed
    {
        set { generator = new System.Random(value); }
    }

    public static float Range(float min, float max) => min + (float)generator.NextDouble() * (max - min);
}
