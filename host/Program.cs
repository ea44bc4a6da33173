using System;
using UnityEngine;

/// <summary>
/// The start: builds scene Splash, then reads the host's commands from standard input, one a
/// line. dotnet run --project host [-- --prefs FILE]
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        int at = Array.IndexOf(args, "--prefs");
        PlayerPrefs.Load(at >= 0 && at + 1 < args.Length ? args[at + 1] : "game.prefs");
        var commands = new Commands();
        string line;
        while ((line = Console.ReadLine()) != null)
            if (!commands.Run(line)) return;
        PlayerPrefs.Save();
    }
}
