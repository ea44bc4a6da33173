using System.Collections.Generic;
using System.Linq;
using CnControls;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The game as the host runs it: its scenes and prefabs, its commands, and what it printed.
/// </summary>
public class Game
{
    public readonly List<string> Log = new List<string>();
    public readonly Commands Commands;

    public Game(params (string key, int value)[] prefs)
    {
        PlayerPrefs.path = null;
        PlayerPrefs.DeleteAll();
        foreach (var (key, value) in prefs) PlayerPrefs.SetInt(key, value);
        CnInputManager.SetAxes(0, 0);
        Engine.Output = Log.Add;
        Commands = new Commands();
    }

    /// <summary>From Splash through the menus and the loading screen to mission index level, briefing shown.</summary>
    public static Game Mission(int level, params (string key, int value)[] prefs)
    {
        var game = new Game(prefs);
        game.Run("click splash Play", "click chooselevel level" + (level + 1), "wait 10.2");
        return game;
    }

    public void Run(params string[] lines)
    {
        foreach (string line in lines) Commands.Run(line);
    }

    public GameObject Obj(string path) => Engine.Find(path, true);
    /// <summary>The live objects of that name, active or not.</summary>
    public static GameObject[] All(string name) => Engine.Live.Where(g => g.name == name).ToArray();
    public T Get<T>(string path) where T : Component => Obj(path).GetComponent<T>();
    public static string Scene => UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
}
