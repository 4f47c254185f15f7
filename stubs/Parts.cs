// Stand-in for the Unity engine's services and components that the game's scripts use:
// PlayerPrefs, Time, Application, Debug, Resources, WaitForSeconds, Canvas, Camera, AudioListener,
// AudioSource, Animation, Rigidbody, Collider, WheelCollider, Texture, RectTransform.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>Kept in a file so that progress outlives the program; Open(null) keeps them in memory only.</summary>
    public static class PlayerPrefs
    {
        static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int>();
        static string file;

        public static IEnumerable<KeyValuePair<string, int>> All => values;

        public static void Open(string path)
        {
            file = path;
            values.Clear();
            if (path != null && File.Exists(path))
                foreach (var line in File.ReadAllLines(path))
                {
                    var at = line.LastIndexOf('=');
                    if (at > 0 && int.TryParse(line.Substring(at + 1), out var v)) values[line.Substring(0, at)] = v;
                }
        }

        public static int GetInt(string key) => values.TryGetValue(key, out var v) ? v : 0;
        public static void SetInt(string key, int value) => values[key] = value;

        public static void Save()
        {
            if (file != null) File.WriteAllLines(file, values.Select(kv => kv.Key + "=" + kv.Value));
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        /// <summary>The fixed step inside FixedUpdate, else one frame of scaled time.</summary>
        public static float deltaTime => Engine.inFixedUpdate ? Engine.Step : Engine.Step * timeScale;
    }

    public static class Application
    {
        public static void LoadLevel(string name) => Engine.LoadScene(name);
        public static void LoadLevelAsync(string name) => Engine.LoadScene(name);
        public static void OpenURL(string url) => Engine.Print("open " + url);

        public static void Quit()
        {
            Engine.Print("quit");
            Engine.QuitRequested = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Print("log: " + message);
    }

    public static class Resources
    {
        public static Object Load(string path) => Engine.Prefabs.TryGetValue(path, out var prefab) ? prefab : null;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Texture : Object
    {
        public Texture(string name) { this.name = name; }
    }

    public class Canvas : Behaviour { }
    public class Camera : Behaviour { }

    public class AudioListener : Behaviour
    {
        public static float volume = 1;
    }

    /// <summary>Prints each start and each stop of a playing source, by its object's path.</summary>
    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Engine.Print("audio play " + Engine.PathOf(gameObject));
        }

        public void Stop()
        {
            if (isPlaying) Engine.Print("audio stop " + Engine.PathOf(gameObject));
            isPlaying = false;
        }
    }

    public class Animation : Behaviour
    {
        public string clip { get; private set; }
        public void Play(string animation) => clip = animation;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool isKinematic;
    }

    /// <summary>A box of the given size around its object's position.</summary>
    public class Collider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);

        internal bool Under(Vector3 p)
        {
            var c = transform.position;
            return System.Math.Abs(p.x - c.x) <= size.x / 2 && System.Math.Abs(p.z - c.z) <= size.z / 2
                && p.y >= c.y - size.y / 2 && p.y <= c.y + size.y / 2 + 1;
        }
    }

    public struct WheelHit
    {
        public Collider collider;
    }

    public class WheelCollider : Collider
    {
        /// <summary>True, with the collider, when an active box collider lies under the wheel (at most a unit below).</summary>
        public bool GetGroundHit(out WheelHit hit)
        {
            hit = new WheelHit();
            var p = transform.position;
            hit.collider = Engine.Live.SelectMany(o => o.components).OfType<Collider>()
                .FirstOrDefault(c => !(c is WheelCollider) && c.Under(p));
            return hit.collider != null;
        }
    }

    public class RectTransform : Component
    {
        public Vector2 pivot = new Vector2(0.5f, 0.5f);
    }
}
