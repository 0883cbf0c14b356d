using UnityEngine;

/// <summary>
/// Opens the game services' screens; reachable through Instance, the last one to run Awake.
/// </summary>
public class SocialManager : MonoBehaviour
{
    static public SocialManager Instance { get; private set; }

    void Awake()
    {
        Instance = this;
    }

    public void ShowAchievementsUI()
    {
        Social.ShowAchievementsUI();
    }

    public void ShowLeaderboardUI()
    {
        Social.ShowLeaderboardUI();
    }
}
