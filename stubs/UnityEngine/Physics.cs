// Stand-in of the Unity engine (not Unity itself): bodies, colliders, animation, sound, canvas and
// sky. There is no simulation, drawing or sound: each keeps what it was told, for the host to read.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ForceMode
    {
        Impulse
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool isKinematic;

        /// <summary>An impulse on a body of mass 1: adds force to the velocity.</summary>
        public void AddForce(Vector3 force, ForceMode mode) => velocity = velocity + force;
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    /// <summary>A contact with another object, delivered by the host.</summary>
    public class Collision
    {
        public Collision(GameObject other)
        {
            gameObject = other;
        }

        public GameObject gameObject { get; }
    }

    public class Animator : Behaviour
    {
        private readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        /// <summary>The state last asked for by Play.</summary>
        public string playedState;

        public void Play(string stateName) => playedState = stateName;

        public void SetBool(string name, bool value) => bools[name] = value;

        public bool GetBool(string name) => bools.TryGetValue(name, out var value) && value;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        /// <summary>The clip last asked for by PlayOneShot.</summary>
        public AudioClip playedOneShot;

        public void PlayOneShot(AudioClip clip) => playedOneShot = clip;
    }

    public class Canvas : Behaviour
    {
    }

    public class Material : Object
    {
        private readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public void SetFloat(string name, float value) => floats[name] = value;

        public float GetFloat(string name) => floats.TryGetValue(name, out var value) ? value : 0;
    }

    public static class RenderSettings
    {
        public static Material skybox = new Material();
    }
}
