// Stand-in for the Unity engine's frame loop, input, time, log and scene loading, not the engine.
// Scenes are not files here: the example registers the code that builds each scene's objects.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        public static readonly List<GameObject> Objects = new List<GameObject>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        internal static string sceneToLoad;
        static GameObject running;

        /// <summary>Drops the objects of the loaded scene and builds the named one.</summary>
        public static void Load(string scene)
        {
            Objects.Clear();
            started.Clear();
            Scenes[scene]();
            Print(null, "scene " + scene + " loaded");
        }

        /// <summary>
        /// Runs one frame with the keys held, pressed this frame when <paramref name="pressed"/>:
        /// each script's Start once, then <paramref name="physics"/> (trigger contacts), then every
        /// Update. A scene load asked for in the frame takes effect at its end.
        /// </summary>
        public static void RunFrame(string[] keys, bool pressed, Action physics = null)
        {
            Input.held = keys;
            Input.down = pressed ? keys : new string[0];
            var scripts = Objects.SelectMany(o => o.Scripts).ToList();
            foreach (var script in scripts.Where(started.Add))
                Call(script, "Start");
            physics?.Invoke();
            foreach (var script in scripts)
                Call(script, "Update");
            Time.time += Time.deltaTime;
            if (sceneToLoad != null)
            {
                string scene = sceneToLoad;
                sceneToLoad = null;
                Load(scene);
            }
        }

        internal static bool Call(MonoBehaviour script, string method, object value = null)
        {
            var found = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (found == null)
                return false;
            var caller = running;
            running = script.gameObject;
            try
            {
                var args = found.GetParameters().Length == 0 ? null : new[] { value };
                found.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
            finally
            {
                running = caller;
            }
            return true;
        }

        internal static void Print(GameObject source, string what) =>
            Console.WriteLine(source == null ? what : source.name + ": " + what);

        internal static void Log(string kind, object message) => Print(running, kind + " " + message);
    }

    public static class Input
    {
        internal static string[] held = new string[0], down = new string[0];

        public static bool GetKey(string name) => held.Contains(name);
        public static bool GetKeyDown(string name) => down.Contains(name);
        public static bool GetButtonDown(string buttonName) => buttonName == "Jump" && GetKeyDown("space");

        public static float GetAxis(string axisName) =>
            axisName == "Horizontal" ? (GetKey("right") ? 1 : 0) - (GetKey("left") ? 1 : 0) : 0;
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime => 1f / 60;
    }

    public static class Debug
    {
        public static void Log(object message) => Host.Log("log", message);
        public static void LogWarning(object message) => Host.Log("warning", message);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Host.sceneToLoad = sceneName;
    }
}
