// Stand-in for the Unity engine, not the engine: the components that src/ uses.
namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();

        internal Component Copy() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;

        /// <summary>Calls the method, private ones too, once the time in seconds has passed.</summary>
        public void Invoke(string methodName, float time) => Engine.Later(this, methodName, time);
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }

        public Transform parent { get; private set; }

        /// <summary>
        /// Only the parent is recorded, so moving the parent never moves the child, while in Unity
        /// position is world space and follows the parent.
        /// </summary>
        public void SetParent(Transform parent) => this.parent = parent;
    }

    public class BoxCollider2D : Behaviour
    {
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;
    }

    public struct Vector3
    {
        public float x, y, z;

        public static Vector3 zero => new Vector3();

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    /// <summary>Stored values, kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        static readonly System.Collections.Generic.Dictionary<string, int> values =
            new System.Collections.Generic.Dictionary<string, int>();

        public static bool HasKey(string key) => values.ContainsKey(key);

        public static int GetInt(string key) => values.TryGetValue(key, out var value) ? value : 0;

        public static void SetInt(string key, int value) => values[key] = value;

        public static void DeleteAll() => values.Clear();
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; }
    }
}
