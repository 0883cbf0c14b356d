using UnityEngine;

/// <summary>
/// One cell of the tunnel: a circle around its object's position, whose Radius scales the object
/// as Colli does.
/// </summary>
public class Tunnel : Colli
{
    public Portal portal;

    public Vector2 Position
    {
        get
        {
            return transform.position;
        }

        set
        {
            transform.position = value;
        }
    }

    public bool PointInside(Vector2 point)
    {
        return Vector2.Distance(Position, point) < Radius;
    }
}
