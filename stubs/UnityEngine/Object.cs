// Stand-in for the Unity engine, not the engine: objects of the loaded scene, as src/ uses them.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            // Only this object's components are copied; Unity also clones the children, which here
            // stay with the original.
            var clone = new GameObject(original.name + "(Clone)");
            foreach (var component in original.components)
            {
                if (component is Transform) continue;
                var copy = component.Copy();
                copy.gameObject = clone;
                if (copy is MonoBehaviour script) script.awoken = false;
                clone.components.Add(copy);
            }
            clone.transform.position = position;
            clone.activeSelf = original.activeSelf;
            Engine.WakeAll();
            return clone;
        }

        /// <summary>
        /// Takes effect at once and only for a GameObject; Unity destroys at frame end, with the
        /// children, and can also remove a component.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
            {
                gameObject.destroyed = true;
                Engine.objects.Remove(gameObject);
            }
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform { get; }

        public bool activeSelf { get; internal set; } = true;

        public bool activeInHierarchy =>
            activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value) Engine.WakeAll();
        }

        public T GetComponent<T>() where T : class
        {
            foreach (var component in components)
                if (component is T found) return found;
            return null;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>Finds only an object that is active in the loaded scene.</summary>
        public static GameObject Find(string name) =>
            Engine.objects.Find(o => o.name == name && o.activeInHierarchy);

        /// <summary>Calls the method, private ones too, on each script of this object that has it.</summary>
        public void SendMessage(string methodName)
        {
            foreach (var script in components.ToArray())
                if (script is MonoBehaviour) Engine.Call(script, methodName);
        }
    }
}
