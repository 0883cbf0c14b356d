using UnityEngine;

/// <summary>
/// The joint between two neighbouring cells: the segment p0 to p1 between the points where their
/// circles cross.
/// </summary>
public class Portal
{
    public Vector2 p0;
    public Vector2 p1;

    public static Portal CreatePortal(Vector2 c0, float r0, Vector2 c1, float r1)
    {
        Vector2 line = c1 - c0;
        float d = line.magnitude;
        Vector2 dir = line.normalized;
        Vector2 across = new Vector2(-dir.y, dir.x);

        // a is how far along the line from c0 the segment crosses it, h half its length; where one
        // circle holds the other there is no crossing and h is 0, so both points fall on one spot.
        float a = d > 0.0f ? (d * d + r0 * r0 - r1 * r1) / (2.0f * d) : 0.0f;
        float h = Mathf.Sqrt(Mathf.Max(r0 * r0 - a * a, 0.0f));

        Portal portal = new Portal();
        portal.p0 = c0 + dir * a + across * h;
        portal.p1 = c0 + dir * a - across * h;
        return portal;
    }
}
