using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The game keeps its state in statics.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game through the host's scenes from a known state: a fresh prefs file and the statics
/// as a new process has them. What the game and the stand-ins write is kept in output.
/// </summary>
static class Play
{
    public static StringWriter output;

    /// <summary>A new process over the same prefs file, with the scene loaded.</summary>
    public static Game Start(string scene)
    {
        PlayerData.Player = new PlayerData.Player2();
        PlayerData.myGun = new PlayerData.Weapon("Помповый дробовик", 5, 2, 0, 0);
        PlayerData.myBag = new PlayerData.Backpack("Потёртая сумка", 2, 0);
        PlayerData.myArm = new PlayerData.Armor("Комбез", 0, 0, 0);
        PlayerData.timerRate = 20;
        PlayerData.haveAds = "Yes";
        PlayerData.lang = "eng";
        radio.State = null;
        SceneManager.pending = null;
        PlayerPrefs.path = PlayerPrefs.path;
        Console.SetOut(output = new StringWriter());
        var game = new Game();
        game.Load(scene);
        return game;
    }

    /// <summary>A fresh prefs file, at the first screen.</summary>
    public static Game Fresh(string scene)
    {
        PlayerPrefs.path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");
        Screen.currentResolution = new Resolution { width = 1080, height = 1920 };
        return Start(scene);
    }

    /// <summary>A new player in the game scene, created through the first screens, one frame in.</summary>
    public static Game NewGame(string lang = "eng")
    {
        var game = Fresh("MainScene");
        game.Press(lang);
        game.Press("StartGame");
        game.Frame();
        return game;
    }

    /// <summary>Quits, and starts the game again as a player who has played.</summary>
    public static Game Restart(Game game, string lang = "eng")
    {
        game.Quit();
        game = Start("MainScene");
        game.Press(lang);
        return game;
    }

    /// <summary>How often the clip has played.</summary>
    public static int Played(string clip)
    {
        return output.ToString().Split("plays " + clip + "\n").Length - 1;
    }

    public static T Script<T>(this Game game)
    {
        return game.objects.Select(o => o.GetComponent<T>()).First(c => c != null);
    }

    public static GameObject Object(this Game game, string name)
    {
        return game.objects.Single(o => o.name == name);
    }

    public static string Text(this Game game, string name)
    {
        return game.Object(name).GetComponent<Text>().text;
    }

    public static bool Shown(this Game game, string name)
    {
        return game.Object(name).activeSelf;
    }
}
