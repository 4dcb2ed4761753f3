// Stand-in for the Unity engine (UnityEngine): rendering, animation, sound, GUI and saved settings,
// kept as plain state that the example's `show` command reads back. Art and sound are blank placeholders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class MeshRenderer : Component
    {
        public bool enabled = true;
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// Unity's Camera.main takes the first enabled camera tagged MainCamera; this stub doesn't
        /// check enabled.
        /// </summary>
        public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera")
            .Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => !(c is null));
    }

    public class Animator : Behaviour
    {
        internal Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) => bools[name] = value;

        internal override Component CloneFor(GameObject owner)
        {
            var a = (Animator)base.CloneFor(owner);
            a.bools = new Dictionary<string, bool>(bools);
            return a;
        }
    }

    public class Animation : Behaviour
    {
        internal string playing;
        public bool Play(string animation) { playing = animation; return true; }
    }

    public class ParticleSystem : Component
    {
        public float startSize = 1f, startSpeed = 5f, startLifetime = 5f;
        internal bool playing;
        /// <summary>
        /// Clear does nothing here, while Unity removes the system's particles.
        /// </summary>
        public void Clear() { }
        public void Play() => playing = true;
    }

    // A blank placeholder sound: a name and a length.
    public class AudioClip : Object
    {
        public float length = 1f;
        public AudioClip(string name) { this.name = name; }
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public int priority = 128;
        public float volume = 1f;
        public bool loop;
        internal List<(AudioClip clip, double until)> sounding = new List<(AudioClip, double)>();

        public void Play()
        {
            sounding.RemoveAll(s => s.until == double.MaxValue || s.clip == clip);
            if (clip) sounding.Add((clip, loop ? double.MaxValue : Time.unscaledTime + clip.length));
        }

        public void PlayOneShot(AudioClip clip) => PlayOneShot(clip, 1f);
        /// <summary>
        /// volumeScale is ignored in this stub; Unity scales the shot's volume by it.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            if (clip) sounding.Add((clip, Time.unscaledTime + clip.length));
        }

        // The clips heard now: none while the listener is paused.
        internal IEnumerable<string> Heard =>
            AudioListener.pause ? Enumerable.Empty<string>() : sounding.Where(s => s.until > Time.unscaledTime).Select(s => s.clip.name).Distinct();

        internal override Component CloneFor(GameObject owner)
        {
            var a = (AudioSource)base.CloneFor(owner);
            a.sounding = new List<(AudioClip, double)>();
            return a;
        }
    }

    public class Texture : Object { }

    public class Texture2D : Texture
    {
        public Texture2D(string name) { this.name = name; }
    }

    public class GUIText : Behaviour
    {
        public string text = "";
    }

    public static class GUI
    {
        public static void Label(Rect position, Texture image)
        {
            GameObject g = Engine.drawing;
            if (g is null || !image) return;
            if (!Engine.labels.TryGetValue(g, out List<string> list)) Engine.labels[g] = list = new List<string>();
            list.Add(image.name);
        }
    }

    public static class Screen
    {
        /// <summary>
        /// The screen is fixed at 800 by 480, while Unity reports the real display size.
        /// </summary>
        public static int width => 800;
        public static int height => 480;
    }

    // Kept in a key=value text file, so that coins and bows last between runs as on a device.
    public static class PlayerPrefs
    {
        static string path = "playerprefs.txt";
        static Dictionary<string, string> values;

        public static string Path { get => path; set { path = value; values = null; } }

        static Dictionary<string, string> Values => values ??= File.Exists(path)
            ? File.ReadAllLines(path).Where(l => l.Contains('=')).ToDictionary(l => l.Substring(0, l.IndexOf('=')), l => l.Substring(l.IndexOf('=') + 1))
            : new Dictionary<string, string>();

        static void Save() => File.WriteAllLines(path, Values.Select(kv => kv.Key + "=" + kv.Value));

        public static int GetInt(string key) => Values.TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : 0;
        /// <summary>
        /// This stub rewrites its file on every set, while Unity writes PlayerPrefs on quit or
        /// Save.
        /// </summary>
        public static void SetInt(string key, int value) { Values[key] = value.ToString(); Save(); }
        public static string GetString(string key) => Values.TryGetValue(key, out string v) ? v : "";
        public static void SetString(string key, string value) { Values[key] = value; Save(); }
        public static void DeleteKey(string key) { if (Values.Remove(key)) Save(); }

        internal static IEnumerable<string> All => Values.OrderBy(kv => kv.Key).Select(kv => kv.Key + "=" + kv.Value);
    }
}
