using System;
using UnityEngine;

/// <summary>
/// Builds each scene's objects from the game's classes, as the engine's scene files would hold
/// them, with blank placeholder sprites where art is needed.
/// </summary>
public static class Scenes
{
    public static void Build(string scene)
    {
        new GameObject("Main Camera").AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
        switch (scene)
        {
            case "MainScene":
                {
                    Buttons(Listener<mainButtonListener>(), 2, "play", "setup", "more", "ach", "scores", "rate", "facebook", "twitter", "gplus");
                    new GameObject("SocialManager").AddComponent<SocialManager>();
                    new GameObject("GameRateBox").AddComponent<GameRateBox>().AppId = "YOUR_APP_ID";
                    break;
                }
            case "SetupScene":
                {
                    Buttons(Listener<setupButtonListener>(), -3, "menu");
                    ProgressBar bar = Make("Sensitivity", 0, 0, null, null).AddComponent<ProgressBar>();
                    bar.BarId = "Sensitivity";
                    bar.StartSprite = Blank(64, 32);
                    bar.EndSprite = Blank(64, 32);
                    bar.ButtonSprite = Blank(50, 50);
                    bar.Listener = bar.gameObject.AddComponent<setupProgressBarListener>();
                    break;
                }
            case "GameScene":
                {
                    Transform camera = Camera.main.transform;
                    GameController game = Make("GameController", 0, 0, null, null).AddComponent<GameController>();
                    game.gameObject.AddComponent<AudioSource>();
                    game.player = Make("Player", 0, 0, Blank(30, 30), null);
                    game.player.AddComponent<PlayerController>().Speed = 10.0f;
                    game.colli = game.player.AddComponent<Colli>();
                    game.pauseButton = Make("PauseButton", 2.4f, 4.4f, Blank(60, 60), camera);
                    game.pauseButton.AddComponent<BoxCollider2D>();
                    game.pauseBox = Make("PauseBox", 0, 0, Blank(400, 300), camera);
                    PauseBox box = game.pauseBox.AddComponent<PauseBox>();
                    box.Speed = 2.0f;
                    box.enabled = false;
                    game.pointText = Text("Points", -2, 4.4f, camera);
                    game.speedText = Text("Speed", 0, 4.4f, camera);
                    // Templates, kept out of sight as the engine keeps prefabs.
                    game.TunnelCell = Make("TunnelCell", 0, -100, Blank(200, 200), null).AddComponent<Tunnel>();
                    game.explodeObj = Make("Explosion", 0, -100, Blank(100, 100), null);
                    game.minRadius = 1.0f;
                    game.maxRadius = 3.0f;
                    game.cameraSpeedMax = 4.0f;
                    break;
                }
            case "ResultScene":
                {
                    resultButtonListener listener = Listener<resultButtonListener>();
                    for (int i = 1; i <= 3; i++)
                    {
                        listener.androidItems.Add(new StoreAppItem { appText = "Suggested game " + i, appId = "com.example.suggested" + i });
                    }
                    Buttons(listener, 1, "menu", "play", "more", "freegame");
                    listener.buttonText = Text("FreeGameText", 0, 0, GameObject.Find("freegame").transform);
                    listener.resultText = Text("Result", 0, 3, null);
                    break;
                }
            case "SuggestionScene":
                {
                    SuggestionButtonListener listener = Listener<SuggestionButtonListener>();
                    listener.gameObject.AddComponent<SuggestionMenu>();
                    Buttons(listener, 0, "store", "close");
                    break;
                }
            default:
                {
                    Console.WriteLine("no scene " + scene);
                    return;
                }
        }

        Console.WriteLine("scene: " + scene);
    }

    static Sprite Blank(int width, int height)
    {
        return Sprite.Create(new Texture2D(width, height), new Rect(0, 0, width, height), new Vector2(0.5f, 0.5f));
    }

    static GameObject Make(string name, float x, float y, Sprite sprite, Transform parent)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent;
        go.transform.localPosition = new Vector3(x, y, 0);
        if (sprite != null)
        {
            go.AddComponent<SpriteRenderer>().sprite = sprite;
        }
        return go;
    }

    static TextMesh Text(string name, float x, float y, Transform parent)
    {
        return Make(name, x, y, null, parent).AddComponent<TextMesh>();
    }

    static T Listener<T>() where T : ButtonListener, new()
    {
        return new GameObject("ButtonListener").AddComponent<T>();
    }

    // Three buttons a row, each named by its target.
    static void Buttons(ButtonListener listener, float top, params string[] targets)
    {
        for (int i = 0; i < targets.Length; i++)
        {
            GameObject go = Make(targets[i], (i % 3 - 1) * 1.5f, top - i / 3, Blank(100, 50), null);
            go.AddComponent<BoxCollider2D>();
            Button button = go.AddComponent<Button>();
            button.Target = targets[i];
            button.Listener = listener;
        }
    }
}
