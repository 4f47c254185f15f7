// The player's commands, one a line: click Script.method, wait S, drive PATH, speed V, hit PATH,
// show, prefs, quit. What the engine and the scripts print comes out as it happens.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Commands
{
    public static void Run(string line)
    {
        var words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        var arg = words.Length > 1 ? words[1].Trim() : "";
        switch (words[0])
        {
            case "click": Click(arg); break;
            case "wait": Engine.Run(float.Parse(arg, CultureInfo.InvariantCulture)); break;
            case "drive": Drive(arg); break;
            case "speed": Speed(float.Parse(arg, CultureInfo.InvariantCulture)); break;
            case "hit":
                var target = GameObject.Find(arg);
                if (target) Engine.Send(target, "OnParticleCollision", (GameObject)null);
                else Engine.Print("no active object " + arg);
                break;
            case "show": Show(); break;
            case "prefs":
                foreach (var kv in PlayerPrefs.All) Engine.Print(kv.Key + " = " + kv.Value);
                break;
            case "quit": Engine.QuitRequested = true; break;
            default: Engine.Print("commands: click Script.method, wait S, drive PATH, speed V, hit PATH, show, prefs, quit"); break;
        }
    }

    /// <summary>Runs the rest of the frame, and while that loaded a scene, that scene's first frame too.</summary>
    public static void Settle()
    {
        int loads;
        do
        {
            loads = Engine.SceneLoads;
            Engine.Frame();
        } while (loads != Engine.SceneLoads && !Engine.QuitRequested);
    }

    /// <summary>A button press: the public method on the first active script of that name.</summary>
    static void Click(string arg)
    {
        var at = arg.LastIndexOf('.');
        var type = at < 0 ? null : typeof(Board).Assembly.GetType(arg.Substring(0, at));
        var method = type?.GetMethod(arg.Substring(at + 1), BindingFlags.Public | BindingFlags.Instance, Type.EmptyTypes);
        var script = type == null ? null : Engine.Live.SelectMany(o => o.Components).FirstOrDefault(c => type.IsInstanceOfType(c));
        if (method == null || script == null)
        {
            Engine.Print("nothing to click: " + arg);
            return;
        }
        Engine.Call(script, method.Name);
        Settle();
    }

    /// <summary>The driven car: the active car with p_cardrive.</summary>
    static Rigidbody Car() => UnityEngine.Object.FindObjectOfType<p_cardrive>()?.GetComponent<Rigidbody>();

    static void Drive(string path)
    {
        var car = Car();
        var spot = GameObject.Find(path);
        if (!car || !spot)
        {
            Engine.Print("no driven car or no active object " + path);
            return;
        }
        car.transform.position = spot.transform.position;
        car.velocity = new Vector3();
    }

    static void Speed(float v)
    {
        var car = Car();
        if (!car) { Engine.Print("no driven car"); return; }
        var yaw = car.transform.rotation.eulerAngles.y * Math.PI / 180;
        car.velocity = new Vector3((float)Math.Sin(yaw), 0, (float)Math.Cos(yaw)) * v;
    }

    static void Show()
    {
        Engine.Print(string.Format(CultureInfo.InvariantCulture, "timeScale {0}, volume {1}", Time.timeScale, AudioListener.volume));
        foreach (var go in Engine.Live)
        {
            var line = Engine.PathOf(go) + " [" + go.tag + "] " + go.transform.position;
            var angles = go.transform.rotation.eulerAngles;
            if (angles.magnitude > 0) line += " rot " + angles;
            foreach (var c in go.Components.Where(c => !(c is Transform))) line += " | " + Describe(c);
            Engine.Print(line);
        }
    }

    static string Describe(Component c)
    {
        var s = c.GetType().Name + (c is Behaviour b && !b.enabled ? " off" : "");
        switch (c)
        {
            case Text t: return s + " \"" + t.text + "\"";
            case RawImage r when r.texture != null: return s + " texture " + r.texture.name;
            case Button button: return s + (button.interactable ? " interactable" : " not interactable");
            case RectTransform rect: return s + " pivot " + rect.pivot;
            case Animation anim when anim.clip != null: return s + " clip " + anim.clip;
            case AudioSource audio: return s + (audio.isPlaying ? " playing" : " stopped");
            case Rigidbody body: return s + (body.isKinematic ? " isKinematic" : "") + " velocity " + body.velocity;
            case RCC_CarControllerV3 car: return s + " speed " + car.speed.ToString("0.#", CultureInfo.InvariantCulture) + " gear " + car.currentGear;
            default: return s;
        }
    }
}
