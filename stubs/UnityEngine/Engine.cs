// Stand-in for the Unity engine's player loop: frames of simulated time, scene loading, Invoke and coroutines,
// and one printed line for each thing a player would see or hear. The host (example/) drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public double resumeAt;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static string sceneToLoad;
        internal static string lastLine;

        static readonly List<GameObject> destroyed = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static int frame;
        static bool building;

        static double Now => frame / 60.0;

        public static void AddScene(string name, Action build)
        {
            scenes[name] = build;
        }

        // Forgets every object, scene, timer and key before a new run.
        public static void Clear()
        {
            objects.Clear();
            destroyed.Clear();
            routines.Clear();
            scenes.Clear();
            sceneToLoad = null;
            lastLine = null;
            frame = 0;
            Input.Release();
        }

        // Sets fields by name, private [SerializeField] ones too, as the editor does: Set(target, "field", value, ...).
        public static void Set(object target, params object[] fieldsAndValues)
        {
            for (int i = 0; i < fieldsAndValues.Length; i += 2)
            {
                target.GetType()
                    .GetField((string)fieldsAndValues[i], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .SetValue(target, fieldsAndValues[i + 1]);
            }
        }

        public static void Print(string line)
        {
            if (building)
            {
                return;
            }
            lastLine = line;
            Console.WriteLine(line);
        }

        // Destroys every object not kept with DontDestroyOnLoad, builds the scene, then wakes and starts its scripts.
        public static void Load(string name)
        {
            if (!scenes.TryGetValue(name, out Action build))
            {
                Print("error: no scene " + name);
                return;
            }
            objects.RemoveAll(o => !o.kept);
            int first = objects.Count;
            string kept = first > 0 ? " (kept: " + string.Join(", ", objects.Select(o => o.name)) + ")" : "";
            building = true;
            build();
            building = false;
            Print("scene " + name + kept);
            List<MonoBehaviour> fresh = objects.Skip(first).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour behaviour in fresh)
            {
                Call(behaviour, "Awake");
            }
            foreach (MonoBehaviour behaviour in fresh)
            {
                Call(behaviour, "Start");
            }
        }

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds * 60); i > 0; i--)
            {
                Frame();
            }
        }

        // One frame: Update, then the Invokes and coroutines that are due, then the scene load and the destroys.
        public static void Frame()
        {
            frame++;
            foreach (GameObject o in objects.ToArray())
            {
                foreach (MonoBehaviour behaviour in o.components.OfType<MonoBehaviour>())
                {
                    if (o.activeInHierarchy && behaviour.enabled)
                    {
                        Call(behaviour, "Update");
                    }
                }
            }
            foreach (Routine routine in routines.ToArray())
            {
                if (!objects.Contains(routine.owner.gameObject))
                {
                    routines.Remove(routine);
                }
                else if (Now + 1e-6 >= routine.resumeAt)
                {
                    Step(routine);
                }
            }
            Input.Release();
            if (sceneToLoad != null)
            {
                string name = sceneToLoad;
                sceneToLoad = null;
                Load(name);
            }
            foreach (GameObject o in destroyed)
            {
                if (objects.Remove(o))
                {
                    Print(o.name + " destroyed");
                }
            }
            destroyed.Clear();
        }

        internal static void Destroy(GameObject o)
        {
            destroyed.Add(o);
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
        {
            Routine routine = new Routine { owner = owner, steps = steps };
            routines.Add(routine);
            Step(routine);
        }

        static void Step(Routine routine)
        {
            if (routine.steps.MoveNext())
            {
                routine.resumeAt = Now + (routine.steps.Current is WaitForSeconds wait ? wait.seconds : 0);
            }
            else
            {
                routines.Remove(routine);
            }
        }

        // Calls a script's method by name, private ones too, as Unity's messages do; a missing one is skipped.
        internal static void Call(MonoBehaviour behaviour, string method)
        {
            behaviour.GetType()
                .GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }
}
