// Stand-in for the Unity engine's Social: no game services can be reached here, so it prints what
// it would open.
namespace UnityEngine;

public static class Social
{
    public static void ShowAchievementsUI() => System.Console.WriteLine("game services: achievements");
    public static void ShowLeaderboardUI() => System.Console.WriteLine("game services: leaderboard");
}
