// Stand-in for UnityEngine.PlayerPrefs: kept in memory for the run.
using System.Collections.Generic;

namespace UnityEngine;

public static class PlayerPrefs
{
    static readonly Dictionary<string, object> prefs = new();

    public static float GetFloat(string key) => prefs.TryGetValue(key, out object value) ? (float)value : 0;

    public static void SetFloat(string key, float value) => prefs[key] = value;

    public static string GetString(string key, string defaultValue = "") => prefs.TryGetValue(key, out object value) ? (string)value : defaultValue;

    public static void SetString(string key, string value) => prefs[key] = value;

    public static bool HasKey(string key) => prefs.ContainsKey(key);

    public static void DeleteAll() => prefs.Clear();
}
