// Stand-in for the Unity engine's TextMesh: the text is kept, not drawn.
namespace UnityEngine;

public class TextMesh : Component
{
    public string text;
}
