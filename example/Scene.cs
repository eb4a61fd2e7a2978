// What a scene file holds, built in code: objects with their names, tags and components, the
// references the Inspector sets, and prefabs kept out of play under the inactive "Prefabs" object
// until a script instantiates them. The start and the tests build their scenes with it.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scene
{
    static readonly Dictionary<string, Button> s_Buttons = new Dictionary<string, Button>();
    static Transform s_Prefabs;

    public static GameObject Make(string name, Transform parent = null)
    {
        GameObject go = new GameObject(name);
        if (parent != null)
            go.transform.SetParent(parent, false);
        return go;
    }

    /// <summary>An object with one component on it.</summary>
    public static T Make<T>(string name, Transform parent = null) where T : Component
    {
        return Make(name, parent).AddComponent<T>();
    }

    public static Text Label(string name, Transform parent = null)
    {
        GameObject go = Make(name, parent);
        go.AddComponent<RectTransform>();
        return go.AddComponent<Text>();
    }

    /// <summary>A UI button; Click(name) presses it.</summary>
    public static Button Button(string name, Transform parent = null, params UnityEngine.Events.UnityAction[] onClick)
    {
        GameObject go = Make(name, parent);
        go.AddComponent<RectTransform>();
        go.AddComponent<Image>();
        Button button = go.AddComponent<Button>();
        foreach (UnityEngine.Events.UnityAction call in onClick)
            button.onClick.AddListener(call);
        s_Buttons[name] = button;
        return button;
    }

    /// <summary>The player's click on a named button.</summary>
    public static void Click(string button)
    {
        s_Buttons[button].onClick.Invoke();
    }

    /// <summary>An object with an AudioSource: a sound the scripts play or switch on.</summary>
    public static GameObject Sound(string name, Transform parent = null)
    {
        return Make<AudioSource>(name, parent).gameObject;
    }

    /// <summary>A prefab: an object kept out of play under the inactive "Prefabs" object.</summary>
    public static GameObject Prefab(string name)
    {
        if (s_Prefabs == null)
        {
            s_Prefabs = new GameObject("Prefabs").transform;
            s_Prefabs.gameObject.SetActive(false);
        }
        return Make(name, s_Prefabs);
    }

    /// <summary>An inventory item's prefab: UI_Item with the id the scripts count it by.</summary>
    public static GameObject Item(string name, int id)
    {
        GameObject item = Prefab(name);
        item.AddComponent<UI_Item>().itemID = id;
        return item;
    }

    /// <summary>
    /// Sets every unset reference field of a script to an object of its own, named as the field,
    /// as the scene holds the panels, texts, sounds and markers the Inspector points at.
    /// </summary>
    public static T Wire<T>(T script) where T : Component
    {
        foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            Type type = field.FieldType;
            if (field.GetValue(script) != null && !(field.GetValue(script) is UnityEngine.Object o && o == null))
                continue;
            if (type.IsArray && typeof(UnityEngine.Object).IsAssignableFrom(type.GetElementType()))
            {
                Array array = Array.CreateInstance(type.GetElementType(), 1);
                array.SetValue(Placeholder(type.GetElementType(), field.Name + "0"), 0);
                field.SetValue(script, array);
            }
            else if (typeof(UnityEngine.Object).IsAssignableFrom(type))
            {
                field.SetValue(script, Placeholder(type, field.Name));
            }
        }
        return script;
    }

    static UnityEngine.Object Placeholder(Type type, string name)
    {
        if (type == typeof(GameObject))
            return Make(name);
        if (typeof(Component).IsAssignableFrom(type))
            return type == typeof(Transform) ? Make(name).transform : Make(name).AddComponent(type);
        if (type.IsAbstract)
            return null;
        UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(type, true);
        asset.name = name;
        return asset;
    }

    /// <summary>The player walking into (or out of) a trigger, as Unity's physics reports it.</summary>
    public static void Walk(string trigger, bool enter)
    {
        Collider player = GameObject.FindWithTag("Player").GetComponent<Collider>();
        GameObject.Find(trigger).SendMessage(enter ? "OnTriggerEnter" : "OnTriggerExit", player, SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>A line for what the player does, between the printed texts.</summary>
    public static void Say(string what)
    {
        Console.WriteLine("-- " + what);
    }

    /// <summary>The player pressing a key: held for one frame, let go in the next.</summary>
    public static void Press(KeyCode key)
    {
        Input.SetKey(key, true);
        PlayerLoop.Tick(0.02f);
        Input.SetKey(key, false);
        PlayerLoop.Tick(0.02f);
    }

    /// <summary>The game running for that many seconds, in frames of 0.02 s, until it quits.</summary>
    public static void Play(float seconds)
    {
        PlayerLoop.Run(seconds);
    }

    /// <summary>The game running until that scene is loaded (at most maxSeconds).</summary>
    public static void PlayUntil(string scene, float maxSeconds)
    {
        for (int i = 0; i < Mathf.RoundToInt(maxSeconds / 0.02f) && SceneManager.GetActiveScene().name != scene; i++)
            PlayerLoop.Tick(0.02f);
    }

    /// <summary>Forgets the previous scene's buttons and prefabs (the scene load destroyed them).</summary>
    public static void Clear()
    {
        s_Buttons.Clear();
        s_Prefabs = null;
    }
}
