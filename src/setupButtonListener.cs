/*
 * Returns to the main scene on the "escape" or "menu" target and ignores every other target.
 */
using UnityEngine;

public class setupButtonListener : ButtonListener
{
    public override void ButtonInitialize(Button button)
    {
    }

    public override void ButtonSelected(string target, int value)
    {
        switch (target)
        {
            case "escape":
            case "menu":
                {
                    FadeScene.LoadLevel("MainScene", 0.0f);
                    break;
                }
            default:
                break;
        }
    }
}
