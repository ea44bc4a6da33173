using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using CnControls;
using UnityEngine;

/// <summary>
/// Reads the host's commands, one a line, and plays the engine's part for each: frames of 1/30 s,
/// presses, contacts and input. What the engine prints goes to Engine.Output.
/// </summary>
public class Commands
{
    public const float FrameTime = 1f / 30;

    /// <summary>Registers the game's scenes and prefabs and builds the first scene.</summary>
    public Commands(string firstScene = "Splash")
    {
        Engine.Reset();
        Scenes.Register();
        Engine.LoadScene(firstScene);
    }

    /// <summary>Runs one command; false once the command is quit.</summary>
    public bool Run(string line)
    {
        string[] a = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (a.Length == 0 || a[0].StartsWith("#")) return true;
        try
        {
            switch (a[0])
            {
                case "click": Click(a[1], a[2]); break;
                case "wait": Wait(Num(a[1])); break;
                case "enter": Contact(a[1], a[2], "OnTriggerEnter", false); break;
                case "stay": Contact(a[1], a[2], "OnTriggerStay", false); break;
                case "exit": Contact(a[1], a[2], "OnTriggerExit", false); break;
                case "hit": Contact(a[1], a[2], "OnCollisionEnter", true); break;
                case "stick": CnInputManager.SetAxes(Num(a[1]), Num(a[2])); break;
                case "drag":
                    Input.SetTouches(new Touch { phase = TouchPhase.Moved, position = new Vector2(Screen.width / 2f, Screen.height / 2f), deltaPosition = new Vector2(Num(a[1]), Num(a[2])) });
                    Engine.Frame(FrameTime);
                    Input.SetTouches();
                    break;
                case "key": Input.SetKey(a[1], a[2] == "down"); break;
                case "show": Show(a[1]); break;
                case "pref": Engine.Output(a[1] + " = " + PlayerPrefs.GetInt(a[1])); break;
                case "quit": PlayerPrefs.Save(); return false;
                default: Engine.Output("unknown command: " + a[0]); break;
            }
        }
        catch (IndexOutOfRangeException) { Engine.Output("missing argument: " + line.Trim()); }
        return true;
    }

    static float Num(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    /// <summary>A press: one frame in which the public parameterless method is called on the component that has it.</summary>
    public void Click(string obj, string method)
    {
        GameObject g = Engine.Find(obj, true);
        var target = g?.GetComponents<Component>()
            .Select(c => (c, m: c.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance, null, Type.EmptyTypes, null)))
            .FirstOrDefault(x => x.m != null);
        if (target?.m == null) { Engine.Output("nothing to click: " + obj + " " + method); return; }
        Engine.Frame(FrameTime, () =>
        {
            try { target.Value.m.Invoke(target.Value.c, null); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
        });
    }

    public void Wait(float seconds)
    {
        for (int n = (int)Math.Round(seconds / FrameTime); n > 0; n--) Engine.Frame(FrameTime);
    }

    /// <summary>
    /// The physics engine's part: the message on the scripts of both objects, each given the other,
    /// only between active objects whose colliders are enabled; disabled scripts get it too.
    /// </summary>
    public void Contact(string first, string second, string message, bool collision)
    {
        GameObject a = Engine.Find(first, true), b = Engine.Find(second, true);
        if (a == null || b == null) { Engine.Output("no object " + (a == null ? first : second)); return; }
        Collider ca = a.GetComponents<Collider>().FirstOrDefault(c => c.enabled);
        Collider cb = b.GetComponents<Collider>().FirstOrDefault(c => c.enabled);
        if (!a.activeInHierarchy || !b.activeInHierarchy || ca == null || cb == null)
        {
            Engine.Output("no contact: " + first + " " + second);
            return;
        }
        Vector3 point = b.transform.position;
        Vector3 normal = (a.transform.position - point).normalized;
        if (normal == Vector3.zero) normal = Vector3.up;
        var contacts = new[] { new ContactPoint { point = point, normal = normal } };
        Engine.Frame(FrameTime, () =>
        {
            foreach (MonoBehaviour s in a.GetComponents<MonoBehaviour>())
                Engine.Send(s, message, collision ? new Collision { gameObject = b, contacts = contacts } : cb);
            foreach (MonoBehaviour s in b.GetComponents<MonoBehaviour>())
                Engine.Send(s, message, collision ? new Collision { gameObject = a, contacts = contacts } : ca);
        });
    }

    /// <summary>Whether the object is active, where it stands, and each component with enabled and its public fields.</summary>
    public void Show(string path)
    {
        GameObject g = Engine.Find(path, true);
        if (g == null) { Engine.Output("no object " + path); return; }
        Engine.Output($"{g.name} active={g.activeSelf} tag={g.tag} position={g.transform.position} rotation={g.transform.eulerAngles}");
        foreach (Component c in g.GetComponents<Component>().Skip(1))
        {
            Type t = c.GetType();
            var parts = t.GetFields(BindingFlags.Public | BindingFlags.Instance).Select(f => f.Name + "=" + Text(f.GetValue(c)))
                .Concat(t.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                    .Where(p => p.GetIndexParameters().Length == 0).Select(p => p.Name + "=" + Text(p.GetValue(c))));
            Engine.Output("  " + t.Name + " " + string.Join(" ", parts));
        }
    }

    static string Text(object v) => v switch
    {
        null => "null",
        float f => f.ToString("0.###", CultureInfo.InvariantCulture),
        Array arr => "[" + string.Join(", ", arr.Cast<object>().Select(Text)) + "]",
        UnityEngine.Object o => o ? o.name : "null",
        _ => v.ToString()
    };
}
