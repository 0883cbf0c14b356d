// Stand-in for the Unity engine's Screen: a fixed portrait screen.
namespace UnityEngine;

public static class Screen
{
    public const int width = 480;
    public const int height = 800;
    public static int sleepTimeout;
}
