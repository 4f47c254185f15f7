using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is one process-wide world, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game as the host does, with PlayerPrefs of its own, and plays the host's commands.</summary>
static class Game
{
    static StringWriter printed;
    public static string Printed => printed.ToString();

    public static void Start(params (string key, int value)[] prefs)
    {
        PlayerPrefs.Open(null);
        foreach (var (key, value) in prefs) PlayerPrefs.SetInt(key, value);
        Board.killed = 0;
        Engine.Out = printed = new StringWriter();
        Scenes.Boot();
    }

    /// <summary>From a fresh start, through the car and level screens into level n.</summary>
    public static void Level(int n, params (string key, int value)[] prefs)
    {
        Start(prefs);
        Do("click choosecar.Lestgo", "click chooselevel.Level" + n);
    }

    public static void Do(params string[] commands)
    {
        foreach (var command in commands) Commands.Run(command);
    }

    public static T Find<T>(string path) where T : Component => GameObject.Find(path)?.GetComponent<T>();
    public static bool Active(string path) => GameObject.Find(path) != null;
    public static int Pref(string key) => PlayerPrefs.GetInt(key);
    public static bool Playing(string source) => Find<AudioSource>("/SOUND/" + source).isPlaying;
    public static GameObject Car => Object.FindObjectOfType<p_cardrive>().gameObject;
    public static int Tagged(string tag) => GameObject.FindGameObjectsWithTag(tag).Length;
    public static string Timer => Find<Text>("timer").text;
    public static int Count(string text) => Printed.Split('\n').Count(l => l == text);
}
