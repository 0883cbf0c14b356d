// Stand-in for the Unity engine's Texture2D: only its size, no pixels.
namespace UnityEngine;

public class Texture2D : Object
{
    public Texture2D(int width, int height)
    {
        this.width = width;
        this.height = height;
    }

    public int width { get; }
    public int height { get; }
}
