/*
 * Handles the suggestion screen: "store" opens a store page for a fixed app id, while "close" and
 * "escape" return to the result scene.
 */
using UnityEngine;

public class SuggestionButtonListener : ButtonListener
{
    public override void ButtonInitialize(Button button)
    {
    }

    public override void ButtonSelected(string target, int value)
    {
        switch (target)
        {
            case "store":
                {
                    AdShow.OpenStore("com.syderix.QuestStarMania");
                    break;
                }
            case "close":
            case "escape":
                {
                    FadeScene.LoadLevel("ResultScene", 0.0f);
                    break;
                }                
        }       
    }
}
