// Stand-in for the Unity engine's PlayerPrefs, kept in memory.
using System.Collections.Generic;

namespace UnityEngine;

public static class PlayerPrefs
{
    /// <summary>
    /// Lost when the process ends; Unity keeps them between runs.
    /// </summary>
    private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

    public static bool HasKey(string key) => values.ContainsKey(key);
    public static float GetFloat(string key) => values.TryGetValue(key, out object value) ? (float)value : 0.0f;
    public static void SetFloat(string key, float value) => values[key] = value;
    public static int GetInt(string key) => values.TryGetValue(key, out object value) ? (int)value : 0;
    public static void SetInt(string key, int value) => values[key] = value;
    public static void DeleteAll() => values.Clear();
}
