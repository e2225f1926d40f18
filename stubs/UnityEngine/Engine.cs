// Stand-in of the Unity engine (not Unity itself): the player loop and the host's side of it. A host
// registers scene builders, makes prefabs, runs frames and delivers input and contacts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>The length of a frame and of a fixed step, in seconds of scaled time.</summary>
        public const float Step = 0.02f;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        private static readonly List<(Object target, double due)> destroys = new List<(Object, double)>();
        private static readonly List<Routine> routines = new List<Routine>();
        private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        private static readonly HashSet<string> logged = new HashSet<string>();
        internal static string activeScene = "", pendingScene;
        internal static double time, fixedDue;
        internal static float frameDelta;
        internal static bool inFixedUpdate;
        private static int frame;

        /// <summary>Set when a script calls Application.Quit: the host stops.</summary>
        public static bool QuitCalled { get; internal set; }

        /// <summary>The objects of the scene, in the order they were built.</summary>
        public static IReadOnlyList<GameObject> Objects => objects;

        /// <summary>Every exception a script threw, one line each, as printed.</summary>
        public static IReadOnlyCollection<string> Logged => logged;

        public static void RegisterScene(string name, Action build) => scenes[name] = build;

        /// <summary>An object held outside the scene: nothing finds it and it gets no callbacks.</summary>
        public static GameObject Prefab(string name, params Type[] components) => new GameObject(name, false, components);

        /// <summary>A child of parent, in the scene or a prefab as its parent is.</summary>
        public static GameObject Child(GameObject parent, string name, params Type[] components)
        {
            var child = new GameObject(name, parent.inScene, components);
            child.transform.SetParent(parent.transform);
            return child;
        }

        /// <summary>Forgets every object, scene, timer and setting: a new start.</summary>
        public static void Reset()
        {
            objects.Clear();
            scenes.Clear();
            destroys.Clear();
            routines.Clear();
            logged.Clear();
            activeScene = "";
            pendingScene = null;
            time = fixedDue = frameDelta = frame = 0;
            QuitCalled = false;
            Time.timeScale = 1;
            Input.acceleration = new Vector3(0, 0, 0);
            Physics.gravity = new Vector3(0, -9.81f, 0);
        }

        /// <summary>One frame of Unity's player loop.</summary>
        public static void Frame()
        {
            frame++;
            DestroyDue();
            if (pendingScene != null)
            {
                LoadPendingScene();
            }
            // Every frame lasts exactly 0.02 s times timeScale, whereas Unity measures the real
            // length of each frame.
            frameDelta = Step * Time.timeScale;
            time += frameDelta;
            List<MonoBehaviour> fresh;
            while ((fresh = Scripts().Where(s => !s.started).ToList()).Count > 0)
            {
                foreach (var script in fresh)
                {
                    script.started = true;
                    Message(script, "Start");
                }
            }
            for (inFixedUpdate = true; fixedDue >= Step - 1e-6; fixedDue -= Step)
            {
                Broadcast("FixedUpdate");
            }
            inFixedUpdate = false;
            Broadcast("Update");
            foreach (var routine in routines.ToList())
            {
                if (routine.frame < frame && time >= routine.resumeAt - 1e-6)
                {
                    Resume(routine);
                }
            }
            Broadcast("LateUpdate");
            fixedDue += frameDelta;
            DestroyDue();
        }

        private static IEnumerable<MonoBehaviour> Scripts() => objects.SelectMany(o => o.components).OfType<MonoBehaviour>();

        private static void Broadcast(string message)
        {
            foreach (var script in Scripts().ToList())
            {
                if (script.started)
                {
                    Message(script, message);
                }
            }
        }

        private static void LoadPendingScene()
        {
            activeScene = pendingScene;
            pendingScene = null;
            foreach (var root in objects.Where(o => o.transform.parent == null && !o.kept).ToList())
            {
                Remove(root);
            }
            fixedDue = 0;
            // An unregistered name throws KeyNotFoundException out of Frame here, whereas Unity
            // logs an error and loads nothing.
            scenes[activeScene]();
        }

        internal static MethodInfo Method(Type type, string name)
        {
            if (!methods.TryGetValue((type, name), out var method))
            {
                method = methods[(type, name)] = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            }
            return method;
        }

        /// <summary>Calls a script's method as Unity does: an exception is logged and the caller goes on.</summary>
        public static object Invoke(Component script, MethodInfo method, params object[] args)
        {
            try
            {
                return method.Invoke(script, args.Take(method.GetParameters().Length).ToArray());
            }
            catch (TargetInvocationException e)
            {
                Log(script, method.Name, e.InnerException);
                return null;
            }
        }

        internal static void Message(Component script, string name, params object[] args)
        {
            var method = Method(script.GetType(), name);
            if (method != null)
            {
                Invoke(script, method, args);
            }
        }

        private static void Log(Component script, string method, Exception e)
        {
            var line = $"{script.GetType().Name}.{method}: {e.GetType().Name}: {e.Message}";
            // An exception with the same text is printed only the first time here, whereas Unity
            // logs every occurrence.
            if (logged.Add(line))
            {
                Console.WriteLine("Exception in " + line);
            }
        }

        internal static void StartCoroutine(MonoBehaviour owner, string name)
        {
            var routine = new Routine { owner = owner, name = name };
            routine.body = (IEnumerator)Invoke(owner, Method(owner.GetType(), name));
            if (routine.body != null)
            {
                routines.Add(routine);
                Resume(routine);
            }
        }

        internal static void StopCoroutine(MonoBehaviour owner, string name)
        {
            routines.RemoveAll(r => r.owner == owner && r.name == name);
        }

        private static void Resume(Routine routine)
        {
            routine.frame = frame;
            bool more;
            try
            {
                more = !routine.owner.destroyed && routine.body.MoveNext();
            }
            catch (Exception e)
            {
                Log(routine.owner, routine.name, e);
                more = false;
            }
            if (!more)
            {
                routines.Remove(routine);
                return;
            }
            routine.resumeAt = time + ((routine.body.Current as WaitForSeconds)?.seconds ?? 0);
        }

        internal static T Clone<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var map = new Dictionary<Object, Object>();
            var root = Copy(original as GameObject ?? ((Component)(Object)original).gameObject, null, map);
            root.name += "(Clone)";
            root.transform.position = position;
            root.transform.rotation = rotation;
            foreach (var (from, to) in map.Where(p => p.Key is Component))
            {
                foreach (var field in from.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    var value = field.GetValue(from);
                    // Only public fields are copied, and values that are not Objects, such as
                    // lists, are shared with the original. Unity's copy also takes serialized
                    // private fields and gives the clone its own lists.
                    field.SetValue(to, value is Object o && map.TryGetValue(o, out var copy) ? copy : value);
                }
            }
            foreach (var component in map.Values.OfType<Component>().ToList())
            {
                Message(component, "Awake");
            }
            return (T)map[original];
        }

        private static GameObject Copy(GameObject from, Transform parent, Dictionary<Object, Object> map)
        {
            var to = new GameObject(from.name, true, Type.EmptyTypes) { tag = from.tag };
            to.transform.SetParent(parent);
            to.transform.position = from.transform.position;
            to.transform.rotation = from.transform.rotation;
            map[from] = to;
            map[from.transform] = to.transform;
            foreach (var component in from.components.Skip(1))
            {
                map[component] = to.Attach((Component)Activator.CreateInstance(component.GetType()));
            }
            for (var i = 0; i < from.transform.childCount; i++)
            {
                Copy(from.transform.GetChild(i).gameObject, to.transform, map);
            }
            return to;
        }

        internal static void Destroy(Object target, float seconds)
        {
            if (target != null && !target.destroyed)
            {
                destroys.Add((target, time + seconds));
            }
        }

        private static void DestroyDue()
        {
            foreach (var entry in destroys.Where(d => d.due <= time + 1e-6).ToList())
            {
                destroys.Remove(entry);
                // Destroying a Transform is skipped silently below, whereas Unity logs an error.
                if (entry.target is GameObject gameObject)
                {
                    Remove(gameObject);
                }
                else if (entry.target is Component component && !(component is Transform))
                {
                    component.destroyed = true;
                    component.gameObject.components.Remove(component);
                }
            }
        }

        private static void Remove(GameObject gameObject)
        {
            if (gameObject.destroyed)
            {
                return;
            }
            while (gameObject.transform.childCount > 0)
            {
                Remove(gameObject.transform.GetChild(0).gameObject);
            }
            gameObject.transform.SetParent(null);
            gameObject.destroyed = true;
            gameObject.components.ForEach(c => c.destroyed = true);
            objects.Remove(gameObject);
        }

        private class Routine
        {
            public MonoBehaviour owner;
            public string name;
            public IEnumerator body;
            public double resumeAt;
            public int frame;
        }
    }
}
