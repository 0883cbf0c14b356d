// Stand-in for the Unity engine's KeyCode: the back key is the only key the game reads.
namespace UnityEngine;

public enum KeyCode
{
    Escape
}
