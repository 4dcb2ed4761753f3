// Plays the game as the example does: a fresh start on a new install, then typed commands.
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Hunt : IDisposable
{
    readonly string prefs = Path.GetTempFileName();

    protected Hunt()
    {
        PlayerPrefs.Path = prefs;
        UnityEngine.Random.InitState(7);
    }

    protected void Start() => Program.Start();

    // Runs the commands and returns what they printed.
    protected string Do(params string[] commands)
    {
        var output = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(output);
        try { foreach (string c in commands) Program.Do(c); }
        finally { Console.SetOut(console); }
        return output.ToString();
    }

    protected string Show() => Do("show");

    // Whether the screen lists an active object of that name.
    protected static bool Shown(string screen, string name) =>
        Regex.IsMatch(screen, "^ *" + Regex.Escape(name) + "(  \\[.*)?\r?$", RegexOptions.Multiline);

    protected static void Saved(string key, int value) => PlayerPrefs.SetInt(key, value);

    public void Dispose() => File.Delete(prefs);
}
