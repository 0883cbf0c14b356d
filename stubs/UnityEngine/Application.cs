// Stand-in for the Unity engine's Application: a level loads at the end of the frame (Engine).
namespace UnityEngine;

public static class Application
{
    public static void LoadLevel(string name) => Engine.pendingLevel = name;
    public static void Quit() => Engine.HasQuit = true;
}
