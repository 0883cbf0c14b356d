/*
 * Checks ResultScene: the suggested free game moves on to the next of three on each visit, and its
 * buttons and the back key lead to their scenes.
 */
using UnityEngine;
using Xunit;

public class ResultTests : HostTest
{
    [Fact]
    public void FreeGameShowsTheNextAppOnEachVisitAndOpensItsStorePage()
    {
        string first = Play("ResultScene", "wait 0.02", "show", "tap freegame");
        // Reads which suggestion was shown from the printed text, taking 3 when neither 1 nor 2
        // appears.
        int n = first.Contains("FreeGameText: Suggested game 1") ? 1 : first.Contains("FreeGameText: Suggested game 2") ? 2 : 3;
        Assert.Contains("store: com.example.suggested" + n, first);
        // Cycles 1, 2, 3, 1: for n = 3, 3 % 3 + 1 = 1.
        int next = n % 3 + 1;
        string second = Play("ResultScene", "wait 0.02", "show", "tap freegame");
        Assert.Contains("FreeGameText: Suggested game " + next + "\n", second);
        Assert.Contains("store: com.example.suggested" + next, second);
    }

    [Fact]
    public void TheButtonsAndBackLeadOn()
    {
        Assert.Contains("scene: MainScene", Play("ResultScene", "tap menu", "wait 0.6"));
        Assert.Contains("scene: MainScene", Play("ResultScene", "key escape", "wait 0.6"));
        Assert.Contains("scene: GameScene", Play("ResultScene", "tap play", "wait 0.6"));
        Assert.Contains("message: More games", Play("ResultScene", "tap more"));
    }
}
