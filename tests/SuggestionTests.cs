/*
 * Checks SuggestionScene: the store button opens the suggested app's page, and close or the back
 * key returns to ResultScene after a fade.
 */
using Xunit;

public class SuggestionTests : HostTest
{
    [Fact]
    public void StoreOpensItsPageAndCloseOrBackReturnToTheResult()
    {
        Assert.Contains("store: com.syderix.QuestStarMania", Play("SuggestionScene", "tap store"));
        Assert.Contains("scene: ResultScene", Play("SuggestionScene", "tap close", "wait 0.6"));
        Assert.Contains("scene: ResultScene", Play("SuggestionScene", "key escape", "wait 0.6"));
    }
}
