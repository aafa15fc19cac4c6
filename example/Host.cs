// The start: does the engine's part for the game's scripts. It opens a scene (the animal game's build
// index 0, or the one named as argument), then reads a player's commands from standard input, one a
// line, and after each prints what changed. See the README for the commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public static class Host
{
    /// <summary>
    /// At 1/64 s a frame, wait turns seconds into frames: wait 1 runs 64 frames, wait 0.5 runs 32,
    /// and wait 0.005 rounds to 0 and runs none.
    /// </summary>
    const float frameLength = 1f / 64f;
    /// <summary>
    /// The state last printed. The sceneLoaded callback replaces it with the freshly built scene,
    /// so after a load only what Awake, Start and the frames changed is printed, and the old
    /// scene's objects are not reported destroyed.
    /// </summary>
    static Dictionary<string, string> before = new Dictionary<string, string>();
    static bool loaded;

    public static void Main(string[] args)
    {
        // With no argument, Install picks the animal game's list, so Open takes its build index 0,
        // Menu.
        Open(args.Length > 0 ? args[0] : null);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Piped commands are echoed after "> " so that a transcript shows each command above
            // its output.
            if (Console.IsInputRedirected)
            {
                Console.WriteLine("> " + line);
            }
            Do(line);
        }
    }

    // Opens a scene (the animal game's build index 0 when none is named) and runs its first frame, so
    // that Start has run.
    public static void Open(string scene)
    {
        Scenes.Install(scene);
        // The callback is set before the first Engine.Open, so that load resets before as well;
        // the same callback serves every later load the scripts ask for.
        Engine.sceneLoaded = name =>
        {
            before = State();
            loaded = true;
        };
        Engine.Open(scene ?? Engine.scenes[0]);
        Frames(1);
        PrintChanges();
    }

    public static void Do(string line)
    {
        string[] w = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0)
        {
            return;
        }
        // click, enter, hit and axis take two arguments and the rest take one; a lone word such as
        // "wait", or an unknown "jump", gets the usage line rather than "unknown command".
        int needed = w[0] == "click" || w[0] == "enter" || w[0] == "hit" || w[0] == "axis" ? 3 : 2;
        if (w.Length < needed)
        {
            Console.WriteLine("usage: click <object> <method> | enter <object> <tag> | leave <object> | hit <object> <tag> | axis <name> <value> | key <KeyCode> | wait <seconds> | show <name>");
            return;
        }
        if (w[0] == "show")
        {
            Show(w[1]);
            return;
        }
        // When several objects share a name, the first one in Engine.objects is taken.
        GameObject target = Engine.objects.Find(o => o.name == w[1]);
        float number;
        KeyCode key;
        // No frame runs and nothing is printed here: the value counts from the next frame that a
        // later command runs. A number that fails to parse, as in "axis Horizontal x", falls
        // through to "unknown command".
        if (w[0] == "axis" && float.TryParse(w[2], NumberStyles.Float, CultureInfo.InvariantCulture, out number))
        {
            CrossPlatformInputManager.SetAxis(w[1], number);
            return;
        }
        else if (w[0] == "wait" && float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out number))
        {
            // Seconds are unscaled; Engine.Frame multiplies each frame by Time.timeScale, so at
            // timeScale 0 game time stands still however long the wait.
            Frames((int)Math.Round(number / frameLength));
        }
        else if (w[0] == "key" && Enum.TryParse(w[1], out key))
        {
            // Engine.Frame sets keyUp back to None at the end of the frame, so the key counts for
            // exactly one frame.
            Engine.keyUp = key;
            Frames(1);
        }
        else if (w[0] == "click" || w[0] == "enter" || w[0] == "leave" || w[0] == "hit")
        {
            if (target == null)
            {
                Console.WriteLine("no object " + w[1]);
                return;
            }
            // leave works on an inactive trigger and drops its contacts, but Engine.Send reaches
            // only active objects, so no script hears OnTriggerExit then.
            if (!target.activeInHierarchy && w[0] != "leave")
            {
                Console.WriteLine(w[1] + " is inactive");
                return;
            }
            // The method runs at once, before the frame; only a public method without parameters
            // counts.
            if (w[0] == "click" && !Engine.Send(target, w[2], null, true))
            {
                Console.WriteLine("no method " + w[2] + " on " + w[1]);
                return;
            }
            if (w[0] == "enter" || w[0] == "hit")
            {
                // When no object bears the tag, one is made with the tag as both its name and its
                // tag, so the event always carries an object with that tag.
                GameObject other = GameObject.FindGameObjectWithTag(w[2]);
                if (other == null)
                {
                    other = new GameObject(w[2]);
                    other.tag = w[2];
                }
                if (w[0] == "enter")
                {
                    Engine.Enter(target, other);
                }
                else
                {
                    Engine.Hit(target, other);
                }
            }
            if (w[0] == "leave")
            {
                Engine.Leave(target);
            }
            Frames(1);
        }
        else
        {
            Console.WriteLine("unknown command: " + line);
            return;
        }
        PrintChanges();
    }

    // Runs frames; a scene loaded at the end of the last one gets its first frame too, so that a
    // player sees it before the next tap, as on a device.
    static void Frames(int count)
    {
        // Example: count is 3 and a load is asked for in the third frame. Engine.Frame opens the
        // scene at the end of that frame, the callback sets loaded, and a fourth frame runs.
        // loaded is cleared before each frame, so a further load in that frame is caught as well.
        for (int i = 0; i < count || loaded; i++)
        {
            loaded = false;
            Engine.Frame(frameLength);
        }
    }

    static void PrintChanges()
    {
        Dictionary<string, string> after = State();
        foreach (KeyValuePair<string, string> e in after)
        {
            string old;
            if (!before.TryGetValue(e.Key, out old) || old != e.Value)
            {
                Console.WriteLine(e.Key + ": " + e.Value);
            }
        }
        // Keys with a space hold positions, fields and the banner list, so a destroyed object
        // gives one line. Static and engine keys are rebuilt each time and never go missing.
        foreach (string gone in before.Keys.Where(k => !k.Contains(' ') && !after.ContainsKey(k)))
        {
            Console.WriteLine(gone + ": destroyed");
        }
        before = after;
    }

    // Each object's on/off state and plain component state, a root's place, the game's statics, the
    // engine settings the scripts change, and the banners shown.
    static Dictionary<string, string> State()
    {
        Dictionary<string, string> state = new Dictionary<string, string>();
        foreach (GameObject go in Engine.objects)
        {
            // Entries are keyed by name alone, so objects sharing a name share entries and the
            // later one in Engine.objects wins. The value comes from activeSelf, so a child of an
            // inactive parent still reads on.
            state[go.name] = go.activeSelf ? "on" : "off";
            if (go.transform.parent == null)
            {
                state[go.name + " position"] = go.transform.position.ToString();
                state[go.name + " rotation"] = go.transform.eulerAngles.ToString();
            }
            foreach (Component c in go.GetComponents<Component>().Where(c => !(c is Transform)))
            {
                foreach (KeyValuePair<string, string> m in Members(c.GetType(), c))
                {
                    state[go.name + " " + c.GetType().Name + "." + m.Key] = m.Value;
                }
            }
        }
        foreach (Type t in typeof(MenuController).Assembly.GetTypes())
        {
            foreach (KeyValuePair<string, string> m in Members(t, null))
            {
                state[t.Name + "." + m.Key] = m.Value;
            }
        }
        state["Time.timeScale"] = Value(Time.timeScale);
        state["AudioListener.volume"] = Value(AudioListener.volume);
        state["RenderSettings.skybox"] = Value(RenderSettings.skybox);
        state["AdMob banners"] = string.Join(", ", admob.Admob.Instance().banners.Select(b => b.Key + " " + b.Value));
        return state;
    }

    // The plain public fields of a component (below Component) or the static ones of a class, by name.
    static IEnumerable<KeyValuePair<string, string>> Members(Type type, object target)
    {
        // The walk climbs base classes up to Component, or to the top for a class that is not a
        // component. DeclaredOnly yields each field once, at the class that declares it.
        for (Type t = type; t != null && t != typeof(Component); t = t.BaseType)
        {
            foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.DeclaredOnly | (target == null ? BindingFlags.Static : BindingFlags.Instance)))
            {
                // Constants are left out, and so are references such as GameObject fields; enums
                // count as value types.
                if (!f.IsLiteral && (f.FieldType.IsValueType || f.FieldType == typeof(string) || f.FieldType == typeof(Transform) || f.FieldType == typeof(Material)))
                {
                    yield return new KeyValuePair<string, string>(f.Name, Value(f.GetValue(target)));
                }
            }
        }
    }

    static string Value(object v)
    {
        // Floats are printed in the invariant culture, so 0.5 reads "0.5" on any machine.
        return v == null ? "none" : v is float ? ((float)v).ToString(CultureInfo.InvariantCulture) : v.ToString();
    }

    static void Show(string name)
    {
        GameObject go = Engine.objects.Find(o => o.name == name);
        if (go != null)
        {
            Console.WriteLine(go.name + ": " + (go.activeSelf ? "on" : "off") + (go.activeInHierarchy ? "" : " (inactive)") + ", tag " + go.tag
                + ", position " + go.transform.position + ", rotation " + go.transform.eulerAngles);
            foreach (Component c in go.GetComponents<Component>().Where(c => !(c is Transform)))
            {
                Console.WriteLine("  " + c.GetType().Name + ": " + string.Join(", ", Members(c.GetType(), c).Select(m => m.Key + " " + m.Value)));
            }
            return;
        }
        // The game's assembly is searched before the engine's, and only fields are listed, not
        // properties.
        Type type = typeof(MenuController).Assembly.GetTypes().Concat(typeof(GameObject).Assembly.GetTypes()).FirstOrDefault(t => t.Name == name);
        if (type == null)
        {
            Console.WriteLine("no object or class " + name);
            return;
        }
        foreach (KeyValuePair<string, string> m in Members(type, null))
        {
            Console.WriteLine(type.Name + "." + m.Key + ": " + m.Value);
        }
    }
}
