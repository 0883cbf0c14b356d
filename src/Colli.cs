/*
 * Setting Radius also scales the object uniformly to that value; the 0.15 default alone changes no
 * scale.
 */
using UnityEngine;

public class Colli : MonoBehaviour
{
    private float radius = 0.15f;
    public float Radius
    {
        get
        {
            return radius;
        }

        set
        {
            radius = value;
            transform.localScale = new Vector3(radius, radius, radius);
        }
    }
}
