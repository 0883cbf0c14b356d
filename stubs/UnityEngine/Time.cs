// Stand-in for the Unity engine's Time: Engine.Frame sets the frame's length.
namespace UnityEngine;

public static class Time
{
    public static float deltaTime { get; internal set; }
}
