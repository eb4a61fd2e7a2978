// The start: does Unity's part for the game's scripts on the engine stand-in. It creates each
// scene's objects when SceneManager raises sceneLoaded (as Unity loads them from the scene file),
// runs the frame loop, plays the part of a player pressing the buttons, and prints every change
// of a UI Text as it happens. No game rule lives here.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        Text.Changed += text => Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "[{0,7:F2}s] {1}: {2}", Time.time, text.name, text.text));
        SceneManager.sceneLoaded += (scene, mode) =>
        {
            Console.WriteLine("-- scene " + scene.name + " loaded");
            Scenes.Build(scene.name);
        };

        SceneManager.LoadScene("HuntingForrest");
        PlayerLoop.Run(1f);
        Console.WriteLine("-- the player presses Start");
        Scene.Click("StartButton");
        PlayerLoop.Run(6f);
        Console.WriteLine("-- the player walks past the camp sign");
        Scene.Walk("CampSign", true);
        PlayerLoop.Run(2f);
        Scene.Walk("CampSign", false);
        PlayerLoop.Run(1f);
        Console.WriteLine("-- the game ends");
        Application.Quit();
    }
}
