// Stand-in for UnityEngine.Input: the host holds keys and sets axes, as a player's device would.
using System.Collections.Generic;

namespace UnityEngine;

public static class Input
{
    public static readonly HashSet<KeyCode> held = new();
    public static readonly Dictionary<string, float> axes = new();

    public static bool GetKey(KeyCode key) => held.Contains(key);

    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
}
