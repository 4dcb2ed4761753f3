// The start: does the engine's part. It registers the scenes, loads scrollmenu, and then reads one
// command a line (click, wait, drag, tilt, key, load, show, prefs, quit) until quit or the end of input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Start builds and loads the menu before any input is read. The loop then stops at end of
    /// input, when ReadLine gives null, or once a command or a game script has set QuitRequested,
    /// which is checked before each further line is read.
    /// </summary>
    public static void Main()
    {
        Start();
        string line;
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null) Do(line);
    }

    // A fresh start of the app: scenes in build order, then the main menu.
    public static void Start()
    {
        // Scenes are registered only on the first Start, so a second call for a fresh run doesn't
        // add them twice. Their order fixes each scene's index for LoadLevel(int) and
        // Application.loadedLevel: scrollmenu 0, Levels 1, carselect 2, exploderdemo 3.
        if (Engine.SceneCount == 0)
        {
            Engine.AddScene("scrollmenu", Scenes.ScrollMenu);
            Engine.AddScene("Levels", Scenes.Levels);
            Engine.AddScene("carselect", Scenes.CarSelect);
            Engine.AddScene("exploderdemo", Scenes.ExploderDemo);
        }
        // These are statics that survive a scene load, so a quit flag, a paused listener or a
        // changed timeScale left by an earlier run would otherwise carry into the new one.
        Engine.QuitRequested = false;
        AudioListener.pause = false;
        Time.timeScale = 1;
        // Engine.Load queues the load and runs EndOfFrame at once, so the menu is built and its
        // Start methods have run before the first command.
        Engine.Load("scrollmenu");
    }

    public static void Do(string line)
    {
        // Only spaces separate words, and a run of them counts as one; a line of spaces alone does
        // nothing.
        string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) return;
        // The invariant culture makes "0.5" parse the same on any locale; a word that isn't a
        // number throws FormatException, which the catch below reports.
        float F(int i) => float.Parse(w[i], CultureInfo.InvariantCulture);
        try
        {
            switch (w[0])
            {
                // The last word is the method, and every word between it and "click" forms the
                // object name, so "click Bow Shop Buy" taps "Bow Shop" with method "Buy".
                case "click" when w.Length >= 3: Click(string.Join(" ", w.Skip(1).Take(w.Length - 2)), w[^1]); break;
                case "wait" when w.Length == 2:
                    // Seconds become whole frames of FrameTime, rounded: "wait 1" runs 50 frames
                    // and "wait 0.005" runs none. Frames still run while timeScale is 0, but game
                    // time then stands still.
                    int frames = (int)Math.Round(F(1) / Engine.FrameTime);
                    for (int i = 0; i < frames && !Engine.QuitRequested; i++) Engine.Frame();
                    Console.WriteLine($"waited {w[1]} s");
                    break;
                case "drag" when w.Length == 3:
                    var pads = UnityEngine.Object.FindObjectsOfType(typeof(ETCTouchPad)).Cast<ETCTouchPad>().Where(p => p.enabled).ToList();
                    pads.ForEach(p => p.Drag(F(1), F(2)));
                    Console.WriteLine(pads.Count > 0 ? $"dragged {w[1]} {w[2]}" : "no touchpad is on");
                    break;
                case "tilt" when w.Length == 4:
                    Input.acceleration = new Vector3(F(1), F(2), F(3));
                    Console.WriteLine($"tilt {Input.acceleration}");
                    break;
                case "key" when w.Length == 2:
                    // Enum.Parse throws ArgumentException for a key name the enum lacks, which
                    // prints "no such key"; a pressed key stays down for that one frame only.
                    Engine.PressKey(Enum.Parse<KeyCode>(w[1]));
                    Console.WriteLine($"key {w[1]} goes down next frame");
                    break;
                case "load" when w.Length == 2:
                    // LoadLevel only queues the scene and EndOfFrame builds it now, so the name
                    // printed is the new scene's; an unknown name logs a message and leaves the
                    // scene as it was.
                    Application.LoadLevel(w[1]);
                    Engine.EndOfFrame();
                    Console.WriteLine($"scene {Engine.SceneName}");
                    break;
                case "show": Show(); break;
                case "prefs": foreach (string p in PlayerPrefs.All) Console.WriteLine(p); break;
                case "quit": Engine.QuitRequested = true; break;
                default: Console.WriteLine("unknown command: " + line.Trim()); break;
            }
        }
        catch (FormatException) { Console.WriteLine("not a number in: " + line.Trim()); }
        catch (ArgumentException) { Console.WriteLine("no such key: " + line.Trim()); }
        // This runs after every command, so a quit set by a game script during a click or a wait
        // is reported too.
        if (Engine.QuitRequested) Console.WriteLine("quit");
    }

    // A tap on a button: calls the method, as Unity's SendMessage does, on the object's components.
    static void Click(string name, string method)
    {
        GameObject target = GameObject.Find(name);
        if (!target) { Console.WriteLine($"no active object named {name}"); return; }
        // A component qualifies if its type or a base type declares a parameterless instance
        // method of that name, public or not.
        var scripts = target.components.Where(c => Engine.FindMethod(c.GetType(), method, 0) != null).ToList();
        if (scripts.Count == 0) { Console.WriteLine($"{name} has no {method}"); return; }
        Console.WriteLine($"clicked {name} {method}");
        // Every qualifying component gets the call, not just the first; EndOfFrame then does the
        // destroys and any scene load the handlers queued, so the next command sees their result.
        foreach (Component c in scripts) Engine.Send(c, method);
        Engine.EndOfFrame();
    }

    // The screen as text: each active object, indented under its parent, with what a player sees of it.
    static void Show()
    {
        Console.WriteLine($"scene {Engine.SceneName}, timeScale {Time.timeScale}");
        void Walk(GameObject g, int depth)
        {
            var seen = new List<string>();
            foreach (Component c in g.components)
            {
                switch (c)
                {
                    case Text t: seen.Add($"text \"{t.text}\""); break;
                    case GUIText t: seen.Add($"text \"{t.text}\""); break;
                    case Image i: seen.Add(i.enabled ? "image on" : "image off"); break;
                    case ETCButton b: seen.Add(b.visible ? "button shown" : "button hidden"); break;
                    case Animator a when a.bools.Any(b => b.Value): seen.Add("animator " + string.Join(",", a.bools.Where(b => b.Value).Select(b => b.Key))); break;
                    case Animation a when a.playing != null: seen.Add("animation " + a.playing); break;
                    // Only clips still sounding by unscaled time are listed, and none while
                    // AudioListener is paused.
                    case AudioSource s when s.Heard.Any(): seen.Add("sound " + string.Join(",", s.Heard)); break;
                    case MeshRenderer r when !r.enabled: seen.Add("mesh hidden"); break;
                    case Rigidbody _: seen.Add("at " + g.transform.position); break;
                }
            }
            // Engine.labels holds what OnGUI drew in the last frame and is cleared before each
            // OnGUI pass, so after a click with no frame it still shows the earlier drawing.
            if (Engine.labels.TryGetValue(g, out List<string> drawn)) seen.Add("draws " + string.Join(",", drawn));
            Console.WriteLine(new string(' ', depth * 2) + g.name + (seen.Count > 0 ? "  [" + string.Join("; ", seen) + "]" : ""));
            // An inactive child is skipped along with all its children, just as Engine.Roots lists
            // only active roots.
            foreach (Transform child in g.transform)
                if (child.gameObject.activeSelf) Walk(child.gameObject, depth + 1);
        }
        foreach (GameObject root in Engine.Roots) Walk(root, 0);
    }
}
