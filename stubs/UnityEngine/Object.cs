// Stand-in of the Unity engine (not Unity itself): objects, components, scripts and transforms, as
// far as the game's scripts use them. Engine.cs runs them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// There is no == overload here, so a destroyed object does not compare equal to null, unlike
    /// Unity, where it does.
    /// </summary>
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        public override string ToString() => name;

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return Engine.Clone(original, position, rotation);
        }

        public static void Destroy(Object obj) => Engine.Destroy(obj, 0);

        public static void Destroy(Object obj, float t) => Engine.Destroy(obj, t);

        public static void DontDestroyOnLoad(Object target)
        {
            (target as GameObject ?? ((Component)target).gameObject).kept = true;
        }

        public static Object FindObjectOfType(Type type)
        {
            return Engine.objects.Select(o => o.GetComponent(type)).FirstOrDefault(c => c != null);
        }

        public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal readonly bool inScene;
        internal bool kept;
        public string tag = "Untagged";

        /// <summary>Made in the active scene: each component's Awake runs as it is added.</summary>
        public GameObject(string name, params Type[] components) : this(name, true, components)
        {
        }

        internal GameObject(string name, bool inScene, Type[] components)
        {
            this.name = name;
            this.inScene = inScene;
            transform = (Transform)Attach(new Transform());
            if (inScene)
            {
                Engine.objects.Add(this);
            }
            foreach (var type in components)
            {
                AddComponent(type);
            }
        }

        public Transform transform { get; }

        public bool CompareTag(string tag) => this.tag == tag;

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public Component AddComponent(Type type)
        {
            var component = Attach((Component)Activator.CreateInstance(type));
            if (inScene)
            {
                Engine.Message(component, "Awake");
            }
            return component;
        }

        internal Component Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>Calls the method on every script of this object; an exception is logged.</summary>
        public void SendMessage(string methodName, object value)
        {
            // A message that no component receives is ignored here, whereas Unity logs an error by
            // default.
            foreach (var component in components.ToList())
            {
                Engine.Message(component, methodName, value);
            }
        }

        /// <summary>
        /// Matches the whole name only; Unity also accepts a path with slashes.
        /// </summary>
        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name);

        /// <summary>
        /// A tag that is not defined gives null in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindWithTag(string tag) => Engine.objects.FirstOrDefault(o => o.tag == tag);

        public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public override string name => gameObject.name;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>Runs the named IEnumerator method of this script up to its first yield.</summary>
        public void StartCoroutine(string methodName) => Engine.StartCoroutine(this, methodName);

        /// <summary>Stops every coroutine of this script that runs the named method.</summary>
        public void StopCoroutine(string methodName) => Engine.StopCoroutine(this, methodName);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public enum Space
    {
        World,
        Self
    }

    public class Transform : Component
    {
        private readonly List<Transform> children = new List<Transform>();

        /// <summary>World position; a clone is placed by its root alone.</summary>
        public Vector3 position { get; set; }

        public Quaternion rotation { get; set; } = Quaternion.identity;

        public Vector3 eulerAngles => rotation.eulerAngles;

        public Transform parent { get; private set; }

        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }

        public void Translate(float x, float y, float z) => Translate(x, y, z, Space.Self);

        public void Translate(float x, float y, float z, Space relativeTo)
        {
            var move = new Vector3(x, y, z);
            position = position + (relativeTo == Space.World ? move : rotation * move);
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
        }
    }
}
