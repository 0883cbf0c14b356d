using UnityEngine;

/// <summary>
/// Loads a level after a delay and a short fade-out; the scene runs on meanwhile.
/// </summary>
public class FadeScene : MonoBehaviour
{
    private const float FadeTime = 0.5f;
    private string level;
    private float timeLeft;

    public static void LoadLevel(string level, float delay)
    {
        FadeScene fade = new GameObject("FadeScene").AddComponent<FadeScene>();
        fade.level = level;
        fade.timeLeft = delay + FadeTime;
    }

    void Update()
    {
        timeLeft -= Time.deltaTime;
        if (timeLeft <= 0.0f)
        {
            enabled = false;
            Application.LoadLevel(level);
        }
    }
}
