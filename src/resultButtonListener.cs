/*
 * Drives the result screen: it shows the score saved under "Result" and routes button targets to
 * scenes, ad content or a store page. A "freegame" button is labelled with one androidItems entry
 * and opens that entry's appId.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A store entry holding the button label and the id passed to AdShow.OpenStore.
/// </summary>
[Serializable()]    	
public class StoreAppItem
{
    public string appText;
    public string appId;
}

public class resultButtonListener : ButtonListener
{
    /// <summary>
    /// Because this field is static, it keeps its value across scene loads, so with three items
    /// successive visits show items 0, 1, 2, 0.
    /// </summary>
    private static int storeItem = 0;
    private int storeIndex;
    public List<StoreAppItem> appstoreItems = new List<StoreAppItem>();
    public List<StoreAppItem> androidItems = new List<StoreAppItem>();
    public TextMesh buttonText;
    public TextMesh resultText;

    void Start()
    {
        // The score that GameController stored, as the game shows it.
        resultText.text = PlayerPrefs.GetInt("Result").ToString("00000");
    }

    public override void ButtonInitialize(Button button)
    {
        // The modulo keeps storeItem inside the list's count, and an empty list leaves the label
        // unchanged.
        if (button.Target == "freegame" && androidItems.Count > 0)
        {
            storeIndex = storeItem;
            storeItem = (storeItem+1) % androidItems.Count;
            buttonText.text = androidItems[storeIndex].appText;
        }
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
            case "play":
                {
                    FadeScene.LoadLevel("GameScene", 0.0f);
                    break;
                }
            case "more":
                {
                    Debug.Log("Call ShowContent more_games");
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
            case "freegame":
                {
                    AdShow.OpenStore(androidItems[storeIndex].appId);
                    break;
                }
            default:
                break;
        }
    }
}
