using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in and the game keep static state, as the engine does: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the game as the console host does: its scenes, its commands, and what it prints.
/// </summary>
public abstract class HostTest
{
    protected HostTest()
    {
        PlayerPrefs.DeleteAll();
        AdShow.ReadyContent.Clear();
        Input.acceleration = Vector3.zero;
        Engine.HasQuit = false;
        // A new start of the game reads the stored sensitivity again.
        typeof(AccelManager).GetField("storedValue", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
    }

    /// <summary>Loads the scene, unless it is null, runs the commands and returns what they printed.</summary>
    protected static string Play(string scene, params string[] commands)
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        if (scene != null)
        {
            Host.Start(scene);
        }

        foreach (string command in commands)
        {
            Host.Run(command);
        }
        return output.ToString();
    }

    protected static GameObject Find(string name)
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
}
