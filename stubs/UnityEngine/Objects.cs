// Stand-in for the Unity engine: objects, components, and the host's steps (a frame, two objects touching).
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal float lifetime = float.PositiveInfinity;

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)");
            copy.components = original.components.Select(c => c.CopyFor(copy)).ToList();
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        public static void Destroy(Object obj, float t)
        {
            obj.lifetime = t;
        }

        public static void DontDestroyOnLoad(GameObject target)
        {
            target.kept = true;
        }
    }

    public class GameObject : Object
    {
        /// <summary>
        /// The live objects of the loaded scenes, in the order they were made. A prefab is an object the host takes out of it.
        /// </summary>
        public static List<GameObject> all = new List<GameObject>();
        public string tag;
        internal List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            all.Add(this);
        }

        public Transform transform => GetComponent<Transform>();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => GetComponents<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public bool CompareTag(string tag) => this.tag == tag;

        public static GameObject Find(string name) => all.Find(g => g.name == name);

        internal void SendMessage(string method, object value)
        {
            foreach (var script in GetComponents<MonoBehaviour>())
            {
                script.Call(method, value);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal Component CopyFor(GameObject owner)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        // Start, Update and the touch messages are the scripts' private methods, found by name.
        internal void Call(string method, object value = null)
        {
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, value == null ? null : new[] { value });
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation;
        public Transform parent;

        public Transform Find(string name) => GameObject.all.Find(g => g.transform.parent == this && g.name == name)?.transform;
    }

    public static class Engine
    {
        /// <summary>
        /// Starts every script not yet started, then updates them all; then ends what has lived out its time, and loads the scene asked for.
        /// </summary>
        public static void Frame()
        {
            var scripts = GameObject.all.SelectMany(g => g.GetComponents<MonoBehaviour>()).ToList();
            foreach (var script in scripts.Where(s => !s.started))
            {
                script.started = true;
                script.Call("Start");
            }
            foreach (var script in scripts)
            {
                script.Call("Update");
            }
            foreach (var o in GameObject.all.Concat<Object>(Material.copies))
            {
                o.lifetime -= Time.deltaTime;
            }
            GameObject.all.RemoveAll(g => g.lifetime <= 0);
            Material.copies.RemoveAll(m => m.lifetime <= 0);
            Input.mouseButtonDown = false;
            Time.frameCount++;
            SceneManager.FinishLoad();
        }

        /// <summary>
        /// Makes a touch b at a's place: nothing where either has no enabled collider, trigger messages where one is a trigger, else collision messages.
        /// </summary>
        public static void Touch(GameObject a, GameObject b)
        {
            Collider2D colliderA = a.GetComponent<Collider2D>(), colliderB = b.GetComponent<Collider2D>();
            if (colliderA?.enabled != true || colliderB?.enabled != true)
            {
                return;
            }
            if (colliderA.isTrigger || colliderB.isTrigger)
            {
                a.SendMessage("OnTriggerEnter2D", colliderB);
                b.SendMessage("OnTriggerEnter2D", colliderA);
            }
            else
            {
                var point = new Vector2(a.transform.position.x, a.transform.position.y);
                a.SendMessage("OnCollisionEnter2D", new Collision2D(b, point));
                b.SendMessage("OnCollisionEnter2D", new Collision2D(a, point));
            }
        }
    }
}
