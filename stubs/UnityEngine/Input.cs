// Stand-in for the Unity engine's Input: the host and tests set the pointer, the back key and the
// tilt; a press or release is seen in the one frame where mouseHeld changed.
namespace UnityEngine;

public static class Input
{
    public static Vector3 mousePosition;
    public static Vector3 acceleration;
    public static bool mouseHeld;
    public static bool backKeyDown;
    private static bool heldLastFrame;

    public static bool GetMouseButton(int button) => button == 0 && mouseHeld;
    public static bool GetMouseButtonDown(int button) => button == 0 && mouseHeld && !heldLastFrame;
    public static bool GetMouseButtonUp(int button) => button == 0 && !mouseHeld && heldLastFrame;
    public static bool GetKeyDown(KeyCode key) => key == KeyCode.Escape && backKeyDown;

    internal static void EndFrame()
    {
        heldLastFrame = mouseHeld;
        backKeyDown = false;
    }
}
