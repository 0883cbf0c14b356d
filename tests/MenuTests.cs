/*
 * Drives MainScene through the host: the play and setup buttons, the back key's exit box and its
 * answers, and the other menu buttons, checking the line that the host prints for each.
 */
using UnityEngine;
using Xunit;

public class MenuTests : HostTest
{
    [Fact]
    public void PlayAndSetupLoadTheirScenesAfterTheFade()
    {
        // GameScene loads only after a fade of more than 0.4 s, but within 0.6 s in total.
        Assert.DoesNotContain("scene: GameScene", Play("MainScene", "tap play", "wait 0.4"));
        Assert.Contains("scene: GameScene", Play(null, "wait 0.2"));
        Assert.Contains("scene: SetupScene", Play("MainScene", "tap setup", "wait 0.6"));
    }

    [Fact]
    public void BackKeyOpensTheExitBoxWhoseAnswersAreHandled()
    {
        Assert.Contains("message box: Exit Game? [0] More Games [1] Yes [2] No", Play("MainScene", "key escape"));
        // With no more_games content ready, answer 0 opens the developer page; once content is
        // ready, it shows the ad instead.
        Assert.Contains("developer page: CyveTix+Brothers+Partnership", Play(null, "answer 0"));
        AdShow.ReadyContent.Add("more_games");
        Assert.Contains("ad: show more_games", Play(null, "key escape", "answer 0"));
        Play(null, "key escape", "answer 2");
        Assert.False(Engine.HasQuit);
        Play(null, "key escape", "answer 1");
        Assert.True(Engine.HasQuit);
        Engine.HasQuit = false;
        // Answering with escape quits, as Yes does.
        Play(null, "key escape", "answer escape");
        Assert.True(Engine.HasQuit);
    }

    [Fact]
    public void OtherButtonsOpenWhatTheyName()
    {
        // The MainScene load line is removed before comparing; tapping gplus must add no line at
        // all.
        Assert.Equal(
            "message: More games: No content available, check device network settings!\n" +
            "game services: achievements\ngame services: leaderboard\nstore: YOUR_APP_ID\n" +
            "facebook: YOUR_FACEBOOK_PAGE_ID\ntwitter: CyveTixBrother\n",
            Play("MainScene", "tap more", "tap ach", "tap scores", "tap rate", "tap facebook", "tap twitter", "tap gplus").Replace("scene: MainScene\n", ""));
        AdShow.ReadyContent.Add("more_games");
        Assert.Contains("ad: show more_games", Play(null, "tap more"));
    }
}
