using UnityEngine;

/// <summary>
/// The ball: tilting the device steers it, from the tilt it had when the game started.
/// </summary>
public class PlayerController : MonoBehaviour
{
    // Units a second at a calibrated tilt of 1.
    public float Speed;

    void Start()
    {
        AccelManager.Calibrate();
    }

    void Update()
    {
        Vector3 tilt = AccelManager.CalibratedValue(Input.acceleration);
        transform.position += new Vector3(tilt.x, tilt.y, 0) * Speed * Time.deltaTime;
    }
}
