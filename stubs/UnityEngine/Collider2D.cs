// Stand-in for the Unity engine's Collider2D: a box around its object, sized to the object's
// sprite at 100 pixels a unit where it has one, else one unit square, scaled with the object.
namespace UnityEngine;

public class Collider2D : Behaviour
{
    public bool OverlapPoint(Vector2 point)
    {
        SpriteRenderer renderer = GetComponent<SpriteRenderer>();
        Vector2 size = renderer != null && renderer.sprite != null ? new Vector2(renderer.sprite.rect.width, renderer.sprite.rect.height) / 100 : new Vector2(1, 1);
        Vector3 scale = transform.lossyScale;
        Vector3 centre = transform.position;
        return System.Math.Abs(point.x - centre.x) <= size.x * scale.x / 2 && System.Math.Abs(point.y - centre.y) <= size.y * scale.y / 2;
    }
}
