// Stand-in for the ad and store plug-in: no ad network or store can be reached here, so it prints
// one line for what it would show or open. No content is ready unless a test's own call adds it
// to ReadyContent.
using System;
using System.Collections.Generic;

public static class AdShow
{
    public static readonly HashSet<string> ReadyContent = new HashSet<string>();

    public static bool IsContentReady(string name) => ReadyContent.Contains(name);
    public static void ShowContent(string name) => Console.WriteLine("ad: show " + name);
    public static void HideContent(string name) => Console.WriteLine("ad: hide " + name);
    public static void ShowMessage(string title, string message) => Console.WriteLine("message: " + title + ": " + message);
    public static void OpenStore(string appId) => Console.WriteLine("store: " + appId);
    public static void OpenFacebookPage(string pageId) => Console.WriteLine("facebook: " + pageId);
    public static void OpenTwitterPage(string pageId) => Console.WriteLine("twitter: " + pageId);
    public static void OpenDeveloperPage(string developer) => Console.WriteLine("developer page: " + developer);
}
