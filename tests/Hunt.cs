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

    protected string EnterHunt(int level = 1) => Do("click MainMenuScript chooseLevel" + level, "wait 1.1");

    protected static GameObject Player => GameObject.Find("FPSController");

    // Drags on the touchpad until the bow points at the target.
    protected void AimAt(Vector3 target)
    {
        Transform player = Player.transform;
        Vector3 d = target - player.position;
        double yaw = Math.Atan2(d.x, d.z) * 180 / Math.PI, pitch = Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * 180 / Math.PI;
        Vector3 e = player.rotation.eulerAngles;
        double nowYaw = e.y > 180 ? e.y - 360 : e.y, nowPitch = e.x > 180 ? 360 - e.x : -e.x;
        Do(FormattableString.Invariant($"drag {yaw - nowYaw:F3} {pitch - nowPitch:F3}"));
    }

    // Where a moving target is when a shot (speed 0: a ray) fired now reaches it, raised by the arrow's fall.
    protected static Vector3 Lead(GameObject target, float speed)
    {
        Vector3 at = target.transform.position, velocity = target.GetComponent<Rigidbody>().velocity;
        float flight = speed > 0 ? Vector3.Distance(at, Player.transform.position) / speed : 0, t = 0.22f + flight;
        float fall = target.GetComponent<Rigidbody>().useGravity ? 4.9f * t * t : 0;
        return at + velocity * t + Vector3.up * (4.9f * flight * flight - fall);
    }

    protected string Shoot() => Do("click FirstPersonCharacter OnButtonPressed", "click FirstPersonCharacter OnButtonUp");

    public void Dispose() => File.Delete(prefs);
}
