using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts at a fresh menu of the example's scenes with nothing saved. A script that
/// throws during a frame is logged, as in Unity, and fails the test.
/// </summary>
public abstract class Play : IDisposable
{
    readonly StringWriter errors = new StringWriter();
    readonly TextWriter stderr = Console.Error;

    protected Play()
    {
        Console.SetError(errors);
        Scenes.Register();
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        Host.Online = true;
        PlayerPref.RewardedBonusType = "";
        LevelSelection.carmodel = 0;
        Menu();
    }

    public void Dispose()
    {
        Console.SetError(stderr);
        Assert.Equal("", errors.ToString());
    }

    protected static void Menu()
    {
        Host.Load(0);
        Host.Run(0.02f);
    }

    /// <summary>Starts a level from the menu's level selection, as the player does.</summary>
    protected static GP_manager Mission(int level)
    {
        Get<Loading>("MM_manager").LoadLevel(level);
        Host.Run(0.3f);
        return GP;
    }

    protected static GP_manager GP => Get<GP_manager>("GP_Manager");

    /// <summary>The FPS framework counts a kill, then reports it.</summary>
    protected static void Kill(int kills)
    {
        for (int i = 0; i < kills; i++)
        {
            PlayerPref.KillEnemy++;
            GP.KillEnemy();
        }
    }

    /// <summary>The object at a path below an active root, active or not.</summary>
    protected static GameObject At(string path)
    {
        var parts = path.Split('/', 2);
        var root = GameObject.Find(parts[0]);
        return parts.Length == 1 ? root : root.transform.Find(parts[1]).gameObject;
    }

    protected static T Get<T>(string path) => At(path).GetComponent<T>();

    protected static string Txt(string path) => Get<Text>(path).text;

    protected static bool Shown(string path) => GameObject.Find(path) != null;

    /// <summary>What the scripts and the activity print while the action runs.</summary>
    protected static string Output(Action action)
    {
        var said = new StringWriter();
        var stdout = Console.Out;
        Console.SetOut(said);
        try { action(); }
        finally { Console.SetOut(stdout); }
        return said.ToString();
    }
}
