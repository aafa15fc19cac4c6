// Stand-in for the Unity engine's own loop, the part a host drives: it holds the open scene's objects,
// builds a scene through the host's builder, runs frames (trigger stays, Awake, Start, Update,
// coroutines, Invoke, delayed Destroy, scene loads at the end of the frame) and delivers messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        // The build settings: scene names by build index, and what builds a scene's objects.
        public static string[] scenes = new string[0];
        public static Action<string> builder;
        // Told once a scene is built, before its Awake calls.
        public static Action<string> sceneLoaded;
        public static Action<string> reporter = Console.WriteLine;
        public static readonly List<string> reports = new List<string>();
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static string scene;
        public static KeyCode keyUp;

        static double now;
        static int frame;
        static bool building;
        static string pendingScene;
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Tuple<MonoBehaviour, string, double>> invokes = new List<Tuple<MonoBehaviour, string, double>>();
        static readonly List<Tuple<GameObject, double>> destroys = new List<Tuple<GameObject, double>>();
        static readonly List<Tuple<GameObject, Collider>> contacts = new List<Tuple<GameObject, Collider>>();

        public static void Report(string line)
        {
            reports.Add(line);
            if (reporter != null)
            {
                reporter(line);
            }
        }

        internal static void LoadScene(string name)
        {
            pendingScene = name;
        }

        // Loads a scene now: the open scene's objects go, the new one is built, then Awake runs.
        public static void Open(string name)
        {
            pendingScene = null;
            if (Array.IndexOf(scenes, name) < 0)
            {
                Report("scene " + name + " is not in the build");
                return;
            }
            foreach (GameObject o in objects)
            {
                o.destroyed = true;
            }
            objects.Clear();
            coroutines.Clear();
            invokes.Clear();
            destroys.Clear();
            contacts.Clear();
            scene = name;
            building = true;
            builder(name);
            building = false;
            Report("scene " + name + " loaded");
            if (sceneLoaded != null)
            {
                sceneLoaded(name);
            }
            ActiveChanged();
        }

        static List<MonoBehaviour> Scripts()
        {
            return objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        // Deactivating an object stops its coroutines; a script's first activation calls its Awake.
        internal static void ActiveChanged()
        {
            if (building)
            {
                return;
            }
            coroutines.RemoveAll(c => !c.owner.gameObject.activeInHierarchy);
            foreach (MonoBehaviour s in Scripts())
            {
                if (!s.awoken && s.gameObject.activeInHierarchy)
                {
                    s.awoken = true;
                    // Only Awake is sent on activation here; Unity also sends OnEnable when an
                    // object becomes active and OnDisable when it goes inactive.
                    Call(s, "Awake", null, false);
                }
            }
        }

        static bool Call(MonoBehaviour s, string method, object arg, bool publicOnly)
        {
            BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | (publicOnly ? 0 : BindingFlags.NonPublic);
            MethodInfo m = s.GetType().GetMethod(method, flags);
            if (m == null || m.GetParameters().Length > 1 || (publicOnly && m.GetParameters().Length > 0))
            {
                return false;
            }
            try
            {
                m.Invoke(s, m.GetParameters().Length == 0 ? null : new[] { arg });
            }
            catch (TargetInvocationException e)
            {
                // As Unity's console: the exception is logged and the frame goes on.
                Report("exception in " + s.GetType().Name + "." + method + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
            return true;
        }

        // Sends a message to every script on an active object; tells whether any script took it.
        public static bool Send(GameObject target, string message, object arg, bool publicOnly)
        {
            bool taken = false;
            if (target.activeInHierarchy)
            {
                foreach (MonoBehaviour s in target.components.OfType<MonoBehaviour>().ToList())
                {
                    taken |= Call(s, message, arg, publicOnly);
                }
            }
            return taken;
        }

        // A collider enters a trigger: OnTriggerEnter now, OnTriggerStay each physics step until Leave.
        public static void Enter(GameObject trigger, GameObject other)
        {
            Collider c = other.GetComponent<Collider>() ?? other.AddComponent<Collider>();
            contacts.Add(Tuple.Create(trigger, c));
            Send(trigger, "OnTriggerEnter", c, false);
        }

        // What is inside the trigger leaves it: OnTriggerExit for each.
        public static void Leave(GameObject trigger)
        {
            foreach (Tuple<GameObject, Collider> c in contacts.FindAll(c => c.Item1 == trigger))
            {
                contacts.Remove(c);
                Send(trigger, "OnTriggerExit", c.Item2, false);
            }
        }

        public static void Hit(GameObject target, GameObject other)
        {
            Send(target, "OnCollisionEnter", new Collision { gameObject = other }, false);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Report("coroutine not started: " + owner.name + " is inactive");
                return null;
            }
            Coroutine c = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(c);
            Step(c);
            return c;
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            coroutines.RemoveAll(c => c.owner == owner);
        }

        // Runs a coroutine to its next yield; WaitForSeconds counts scaled time, anything else a frame.
        static void Step(Coroutine c)
        {
            bool more = false;
            try
            {
                more = c.routine.MoveNext();
            }
            catch (Exception e)
            {
                Report("exception in " + c.owner.GetType().Name + " coroutine: " + e.GetType().Name + ": " + e.Message);
            }
            if (!more)
            {
                coroutines.Remove(c);
                return;
            }
            WaitForSeconds wait = c.routine.Current as WaitForSeconds;
            // Any yield other than WaitForSeconds waits one frame in this stub. In Unity, yielding
            // a started Coroutine waits until that coroutine ends, and WaitForEndOfFrame resumes
            // within the same frame.
            c.wakeTime = now + (wait == null ? 0 : wait.seconds);
            c.wakeFrame = frame + 1;
        }

        internal static void Invoke(MonoBehaviour owner, string method, float time)
        {
            invokes.Add(Tuple.Create(owner, method, now + time));
        }

        // The scripts destroy only GameObjects.
        internal static void Destroy(Object obj, float t)
        {
            // Only GameObjects are queued here; Unity's Destroy also removes a component, asset or
            // other Object passed to it, which this stub ignores.
            if (obj is GameObject)
            {
                destroys.Add(Tuple.Create((GameObject)obj, now + t));
            }
        }

        static void Remove(GameObject go)
        {
            for (int i = go.transform.childCount - 1; i >= 0; i--)
            {
                Remove(go.transform.GetChild(i).gameObject);
            }
            go.transform.SetParent(null);
            go.destroyed = true;
            objects.Remove(go);
            invokes.RemoveAll(i => i.Item1.gameObject == go);
            contacts.RemoveAll(c => c.Item1 == go || c.Item2.gameObject == go);
            ActiveChanged();
        }

        // One frame of the given length in unscaled seconds.
        public static void Frame(float seconds)
        {
            frame++;
            Time.deltaTime = seconds * Time.timeScale;
            now += Time.deltaTime;
            contacts.RemoveAll(c => !c.Item1.activeInHierarchy || !c.Item2.gameObject.activeInHierarchy);
            if (Time.timeScale > 0)
            {
                foreach (Tuple<GameObject, Collider> c in contacts.ToList())
                {
                    // OnTriggerStay goes out once per frame here, while Unity sends it on each
                    // physics step, which may come several times or not at all in one frame.
                    Send(c.Item1, "OnTriggerStay", c.Item2, false);
                }
            }
            bool started = true;
            while (started)
            {
                started = false;
                foreach (MonoBehaviour s in Scripts())
                {
                    if (!s.started && s.enabled && s.gameObject.activeInHierarchy)
                    {
                        s.started = true;
                        started = true;
                        Call(s, "Start", null, false);
                    }
                }
            }
            foreach (MonoBehaviour s in Scripts())
            {
                if (s.started && s.enabled && s.gameObject.activeInHierarchy)
                {
                    // Only Start and Update run in this stub; Unity also calls FixedUpdate and
                    // LateUpdate every frame, and neither is called here.
                    Call(s, "Update", null, false);
                }
            }
            foreach (Coroutine c in coroutines.ToList())
            {
                if (coroutines.Contains(c) && c.wakeFrame <= frame && c.wakeTime <= now)
                {
                    Step(c);
                }
            }
            foreach (Tuple<MonoBehaviour, string, double> i in invokes.ToList())
            {
                if (i.Item3 <= now && invokes.Remove(i))
                {
                    Call(i.Item1, i.Item2, null, false);
                }
            }
            foreach (Tuple<GameObject, double> d in destroys.ToList())
            {
                if (d.Item2 <= now && destroys.Remove(d))
                {
                    Remove(d.Item1);
                }
            }
            keyUp = KeyCode.None;
            if (pendingScene != null)
            {
                Open(pendingScene);
            }
        }
    }
}
