/*
 * Maps raw accelerometer readings to offsets from a stored calibration baseline, scaled by a
 * sensitivity kept in PlayerPrefs; until Calibrate runs, the baseline is the zero vector.
 */
using UnityEngine;

public static class AccelManager
{
    static private bool storedValue = false;
    static private float sensitivity;
    static public float Sensitivity 
    {
        get
        {
            // PlayerPrefs is read only on the first get, with 0.5 as the default; the setter
            // updates both the cached field and the stored key.
            if (!storedValue)
            {
                if (PlayerPrefs.HasKey("AccelSensitivity"))
                {
                    sensitivity = PlayerPrefs.GetFloat("AccelSensitivity");
                }
                else
                {
                    sensitivity = 0.5f;
                }

                storedValue = true;
            }

            return sensitivity;
        }
        set
        {
            sensitivity = value;
            PlayerPrefs.SetFloat("AccelSensitivity", sensitivity);
        }
    }

    static public Vector3 calibration;

    static public void Calibrate()
    {
        calibration = Input.acceleration;
    }

    static public Vector3 CalibratedValue(Vector3 value)
    {
        return (value - calibration) * Sensitivity;
    }
}
