// The start: does Unity's part for the game's scripts on the engine stand-in. It creates each
// scene's objects as SceneManager loads it (Scenes.cs), runs the frame loop, plays the part of a
// player pressing the buttons and walking about, and prints every change of a UI Text as it
// happens. No game rule lives here: the loading screen, the menu, the start of play, the vitals,
// the backpack, the save and the continue are the scripts' own.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using static Scene;

public static class Program
{
    public static void Main()
    {
        Text.Changed += text =>
        {
            if (!Scenes.Building)
                Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "[{0,7:F2}s] {1}: {2}", Time.time, text.name, text.text.Replace("\n", ", ")));
        };
        SceneManager.BuildSettings.AddRange(Scenes.All);
        SceneManager.sceneLoaded += (scene, mode) =>
        {
            Console.WriteLine("== scene " + scene.name);
            Scenes.Build(scene.name);
        };

        SceneManager.LoadScene("LoadingScreen");
        PlayUntil("MainMenu", 30f);
        Play(1f);
        Say("the player starts a new game");
        Click("NewGameButton");
        Play(0.5f);
        Click("StartNewGameButton");
        Play(1f);
        Say("the player presses Start");
        Click("StartButton");
        Play(6f);

        Scenes.PlayAreas();
        Say("the player walks to the old camp");
        Scenes.Game.Player.transform.position = GameObject.Find("OldCamp").transform.position;
        Walk("OldCampZone", true);
        Walk("CampSign", true);
        Play(3f);
        Walk("CampSign", false);
        Say("the player looks around the camp for three minutes");
        Play(180f);

        Say("the player pauses, saves and goes back to the menu");
        Click("PauseButton");
        Play(0.5f);
        Click("SaveButton");
        Play(0.5f);
        Click("MainMenuButton");
        PlayUntil("MainMenu", 30f);
        Play(1f);

        Say("the player continues the saved game");
        Click("ContinueButton");
        Play(1f);
        Click("StartButton");
        Click("LoadButton");
        Play(0.5f);
        Say("the player is back at " + Scenes.Game.Player.transform.position);
        Play(30f);

        Say("the player quits");
        Click("PauseButton");
        Play(0.5f);
        Click("QuitButton");
        Play(1f);
        Say("the game has ended");
    }

}
