// Stand-in for the Unity engine's SpriteRenderer: nothing is drawn.
namespace UnityEngine;

public class SpriteRenderer : Component
{
    public Sprite sprite;
    public Color color = new Color(1, 1, 1, 1);
    public int sortingOrder;
}
