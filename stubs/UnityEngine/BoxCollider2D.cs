// Stand-in for the Unity engine's BoxCollider2D (see Collider2D).
namespace UnityEngine;

public class BoxCollider2D : Collider2D
{
}
