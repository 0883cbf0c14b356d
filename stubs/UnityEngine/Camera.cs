// Stand-in for the Unity engine's Camera: an orthographic camera, ten units high, around its
// position on the fixed screen of Screen.
namespace UnityEngine;

public class Camera : Behaviour
{
    private const float UnitsHigh = 10.0f;

    /// <summary>The first camera of the scene that is active.</summary>
    public static Camera main
    {
        get
        {
            foreach (GameObject go in Engine.objects)
            {
                Camera camera = go.GetComponent<Camera>();
                if (camera != null && go.activeInHierarchy)
                {
                    return camera;
                }
            }

            return null;
        }
    }

    public Vector3 ScreenToWorldPoint(Vector3 point)
    {
        Vector3 c = transform.position;
        float unit = UnitsHigh / Screen.height;
        return new Vector3(c.x + (point.x - Screen.width / 2.0f) * unit, c.y + (point.y - Screen.height / 2.0f) * unit, c.z + point.z);
    }

    public Vector3 WorldToScreenPoint(Vector3 point)
    {
        Vector3 c = transform.position;
        float unit = UnitsHigh / Screen.height;
        return new Vector3((point.x - c.x) / unit + Screen.width / 2.0f, (point.y - c.y) / unit + Screen.height / 2.0f, point.z - c.z);
    }
}
