// Stand-in for the Unity engine, not the engine: its loop in the plainest form, for a host that
// registers scene builders and drives frames. The loaded scene is the list of its objects.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>The builder that makes the objects of each build index, registered by the host.</summary>
        public static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();

        public static readonly List<GameObject> objects = new List<GameObject>();

        public static int scene { get; private set; } = -1;

        static double time;

        static readonly List<(MonoBehaviour script, string method, double due)> invokes =
            new List<(MonoBehaviour, string, double)>();
        static bool loading, inFrame;
        static int? pending;

        internal static void Load(int index)
        {
            if (inFrame)
            {
                pending = index;
                return;
            }
            foreach (var gameObject in objects) gameObject.destroyed = true;
            objects.Clear();
            invokes.Clear();
            scene = index;
            loading = true;
            try { builders[index](); }
            finally { loading = false; }
            WakeAll();
        }

        /// <summary>Runs Awake once on each script whose object is active in the loaded scene.</summary>
        internal static void WakeAll()
        {
            if (loading) return;
            foreach (var gameObject in objects.ToArray())
            {
                if (!gameObject.activeInHierarchy) continue;
                foreach (var component in gameObject.components.ToArray())
                {
                    if (component is MonoBehaviour script && !script.awoken)
                    {
                        script.awoken = true;
                        Call(script, "Awake");
                    }
                }
            }
        }

        internal static void Later(MonoBehaviour script, string method, float seconds) =>
            invokes.Add((script, method, time + seconds));

        /// <summary>
        /// One frame: input (the host's mouse messages), then Update on every enabled script whose
        /// object is active in hierarchy, then each Invoke that has come due; a load asked for in the
        /// frame takes effect at its end.
        /// </summary>
        public static void Frame(float deltaTime, Action input = null)
        {
            inFrame = true;
            time += deltaTime;
            try
            {
                input?.Invoke();
                foreach (var gameObject in objects.ToArray())
                {
                    foreach (var component in gameObject.components.ToArray())
                    {
                        if (component is MonoBehaviour script && script.enabled && !gameObject.destroyed
                            && gameObject.activeInHierarchy)
                            Call(script, "Update");
                    }
                }
                foreach (var due in invokes.FindAll(i => i.due <= time + 1e-6))
                {
                    invokes.Remove(due);
                    if (!due.script.gameObject.destroyed) Call(due.script, due.method);
                }
            }
            finally { inFrame = false; }
            if (pending is int index)
            {
                pending = null;
                Load(index);
            }
        }

        /// <summary>Calls a script's method that takes no arguments; what it throws is printed.</summary>
        internal static void Call(object script, string method)
        {
            var found = script.GetType().GetMethod(method,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            try { found?.Invoke(script, null); }
            catch (TargetInvocationException e) { Console.Error.WriteLine(e.InnerException); }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) => Engine.Load(sceneBuildIndex);
    }
}
