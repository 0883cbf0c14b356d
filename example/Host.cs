using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The console host: does the engine's part of starting the game. It loads the first scene and
/// runs frames of 1/60 s from commands typed one a line; see the README for the commands.
/// </summary>
public static class Host
{
    public static void Main(string[] args)
    {
        Start(args.Length > 0 ? args[0] : "MainScene");
        string line;
        while (!Engine.HasQuit && (line = Console.ReadLine()) != null)
        {
            Run(line);
        }

        if (Engine.HasQuit)
        {
            Console.WriteLine("quit");
        }
    }

    public static void Start(string scene)
    {
        Engine.LevelLoader = Scenes.Build;
        Engine.Load(scene);
    }

    public static void Run(string line)
    {
        string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string command = word.Length > 0 ? word[0] + " " + word.Length : "";
        GameObject target = null;
        if (command == "tap 2" || command == "drag 4" || command == "look 2")
        {
            target = FindObject(word[1]);
            if (target == null)
            {
                Console.WriteLine("no object " + word[1]);
                return;
            }
        }

        try
        {
            switch (command)
            {
                case "tap 2":
                    Touch(target.transform.position);
                    Release();
                    break;
                case "drag 4":
                    Touch(target.transform.position);
                    Touch(new Vector3(Number(word[2]), Number(word[3]), 0));
                    Release();
                    break;
                case "key 2" when word[1] == "escape":
                    Input.backKeyDown = true;
                    Engine.Frame();
                    break;
                case "tilt 3":
                    Input.acceleration = new Vector3(Number(word[1]), Number(word[2]), 0);
                    break;
                case "wait 2":
                    for (float time = Number(word[1]); time > 0 && !Engine.HasQuit; time -= 1.0f / 60)
                    {
                        Engine.Frame();
                    }
                    break;
                case "answer 2":
                    if (!SysMessageBox.Answer(word[1]))
                    {
                        Console.WriteLine("no message box open");
                    }
                    break;
                case "show 1":
                    foreach (GameObject go in Engine.Objects)
                    {
                        TextMesh text = go.GetComponent<TextMesh>();
                        if (text != null)
                        {
                            Console.WriteLine(go.name + ": " + text.text);
                        }
                    }
                    break;
                case "look 2":
                    SpriteRenderer sprite = target.GetComponent<SpriteRenderer>();
                    Console.WriteLine(target.name + ": position " + (Vector2)target.transform.position + ", active " + target.activeInHierarchy
                        + (sprite == null ? "" : ", alpha " + sprite.color.a.ToString("0.00", CultureInfo.InvariantCulture)));
                    break;
                default:
                    Console.WriteLine("unknown command: " + line);
                    break;
            }
        }
        catch (FormatException)
        {
            Console.WriteLine("unknown command: " + line);
        }
    }

    static GameObject FindObject(string name)
    {
        foreach (GameObject go in Engine.Objects)
        {
            if (go.name == name)
            {
                return go;
            }
        }
        return null;
    }

    static float Number(string text)
    {
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    // The pointer held down over a world point for one frame.
    static void Touch(Vector3 world)
    {
        Input.mousePosition = Camera.main.WorldToScreenPoint(world);
        Input.mouseHeld = true;
        Engine.Frame();
    }

    static void Release()
    {
        Input.mouseHeld = false;
        Engine.Frame();
    }
}
