// Stand-in for the device's message box plug-in: Show prints the box; the device's answer comes
// later, through Answer, to the named object as SendMessage("Response", json).
using System;
using System.Collections.Generic;
using System.Text.Json;
using UnityEngine;

public static class SysMessageBox
{
    private static string openFor;
    private static string openMessageId;

    public static void Show(string objectName, string messageId, string title, string message, string[] buttons)
    {
        openFor = objectName;
        openMessageId = messageId;
        string line = "message box: " + title + (message == null ? "" : " " + message);
        for (int i = 0; i < buttons.Length; i++)
        {
            line += " [" + i + "] " + buttons[i];
        }
        Console.WriteLine(line);
    }

    /// <summary>The device's answer: a button's index, or "escape"; false when no box is open.</summary>
    public static bool Answer(string buttonId)
    {
        if (openFor == null)
        {
            return false;
        }

        GameObject target = GameObject.Find(openFor);
        openFor = null;
        target?.SendMessage("Response", JsonSerializer.Serialize(new Dictionary<string, string> { { "messageId", openMessageId }, { "buttonId", buttonId } }));
        return true;
    }

    public static Dictionary<string, string> JsonToDictionary(string json)
    {
        Dictionary<string, string> result = new Dictionary<string, string>();
        foreach (JsonProperty property in JsonDocument.Parse(json).RootElement.EnumerateObject())
        {
            result[property.Name] = property.Value.ToString();
        }
        return result;
    }
}
