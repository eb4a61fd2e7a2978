// Asset stand-in for UFPS, the first-person player asset: its static helpers. Object creation and
// removal, the game mode (single player here: this machine is the master), named global events,
// and input read from the engine's Input.
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

public static class vp_Utility
{
    public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
    {
        return Object.Instantiate(original, position, rotation);
    }

    public static void Destroy(Object obj)
    {
        Object.Destroy(obj);
    }
}

public static class vp_Gameplay
{
    /// <summary>Single player: this machine runs the game.</summary>
    public static bool IsMaster
    {
        get { return true; }
    }

    public static bool IsMultiplayer
    {
        get { return false; }
    }
}

/// <summary>Global events with three arguments, registered and sent by name.</summary>
public static class vp_GlobalEvent<T, U, V>
{
    static readonly Dictionary<string, List<Action<T, U, V>>> s_Callbacks = new Dictionary<string, List<Action<T, U, V>>>();

    public static void Register(string name, Action<T, U, V> callback)
    {
        if (!s_Callbacks.TryGetValue(name, out List<Action<T, U, V>> list))
            s_Callbacks[name] = list = new List<Action<T, U, V>>();
        list.Add(callback);
    }

    /// <summary>Calls every callback registered under name; none registered is no error.</summary>
    public static void Send(string name, T arg1, U arg2, V arg3)
    {
        if (!s_Callbacks.TryGetValue(name, out List<Action<T, U, V>> list))
            return;
        foreach (Action<T, U, V> callback in list.ToArray())
            callback(arg1, arg2, arg3);
    }
}

public static class vp_Input
{
    /// <summary>True while the button is held, and in the frames it goes down or comes up.</summary>
    public static bool GetButtonAny(string buttonName)
    {
        return Input.GetButton(buttonName) || Input.GetButtonDown(buttonName) || Input.GetButtonUp(buttonName);
    }
}
