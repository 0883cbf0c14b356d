/*
 * Routes main-menu button targets to scene loads, ad content, social screens and external pages,
 * and handles the exit dialog's reply. The "escape" target opens a message box with id "ExitGame".
 * Response parses a JSON reply into a dictionary and treats its buttonId as an index into that
 * dialog's button list.
 */
using UnityEngine;
using System.Collections.Generic;

public class mainButtonListener : ButtonListener
{
    public override void ButtonInitialize(Button button)
    {
    }

    public override void ButtonSelected(string target, int value)
    {
        switch (target)
        {
            case "escape":
                {
                    // Button order matters, because Response treats "0" as More Games, "1" as Yes
                    // and "2" as No.
                    SysMessageBox.Show("ButtonListener", "ExitGame", "Exit Game?", null, new string[] { "More Games", "Yes", "No" });
                    break;
                }
            case "setup":
                {
                    FadeScene.LoadLevel("SetupScene", 0.0f);
                    break;
                }
            case "play":
                {
                    FadeScene.LoadLevel("GameScene", 0.0f);
                    break;
                }
            case "more":
                {
                    Debug.Log("Call ShowContent more_games");
                    // When no "more_games" content is ready, a message is shown instead.
                    if (AdShow.IsContentReady("more_games"))
                    {
                        AdShow.ShowContent("more_games");
                    }
                    else
                    {
                        AdShow.ShowMessage("More games", "No content available, check device network settings!");                        
                    }            

                    break;
                }
            case "ach":
                {
                    SocialManager.Instance.ShowAchievementsUI();
                    break;
                }
            case "scores":
                {
                    SocialManager.Instance.ShowLeaderboardUI();
                    break;
                }
            case "rate":
                {
                    GameRateBox.Instance.OpenRateLink();
                    break;
                }
            case "facebook":
                {
                    AdShow.OpenFacebookPage("YOUR_FACEBOOK_PAGE_ID");
                    break;
                }
            case "twitter":
                {
                    AdShow.OpenTwitterPage("CyveTixBrother");
                    break;
                }
            case "gplus":
                {
                    break;
                }            
        }       
    }

    /// <summary>
    /// The reply must contain the "messageId" and "buttonId" keys, because dictionary indexing
    /// throws KeyNotFoundException when a key is missing.
    /// </summary>
    void Response(string response)
    {
        Debug.Log("Response: " + response);

        Dictionary<string, string> result = SysMessageBox.JsonToDictionary(response);
        switch (result["messageId"])
        {
            case "ExitGame":
                {
                    switch (result["buttonId"])
                    {
                        // "No" closes the dialog without any action.
                        case "2":
                            break;
                        // "More Games" shows the ad content when it is ready and otherwise opens
                        // the developer page.
                        case "0":
                            {
                                if (AdShow.IsContentReady("more_games"))
                                {
                                    AdShow.ShowContent("more_games");
                                }
                                else
                                {
                                    AdShow.OpenDeveloperPage("CyveTix+Brothers+Partnership");
                                }

                                break;
                            }
                        // An "escape" reply is handled like "Yes" and quits the application.
                        case "escape":
                        case "1":
                            {
                                Application.Quit();
                                break;
                            }
                    }
                    break;
                }
        }
    }
}
