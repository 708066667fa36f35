// Stand-in for the Unity engine (UnityEngine), which is not here: the objects, components, screen
// and log that the game's code calls. Awake, SendMessage and FindObjectOfType work as the engine
// runs them; nothing is rendered and no scene is loaded.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        // Every object made so far, oldest first.
        static readonly List<Object> made = new List<Object>();

        public string name { get; set; }

        public Object()
        {
            made.Add(this);
        }

        /// <summary>
        /// There are no scene loads here to survive, so this does nothing.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
        }

        /// <summary>
        /// The newest object of that type made so far.
        /// </summary>
        public static T FindObjectOfType<T>() where T : Object
        {
            for (int i = made.Count - 1; i >= 0; i--)
            {
                if (made[i] is T found)
                    return found;
            }
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        /// <summary>
        /// Its own GameObject first, then its children's, depth first.
        /// </summary>
        public T GetComponentInChildren<T>() where T : Component
        {
            T found = gameObject.GetComponent<T>();
            for (int i = 0; found == null && i < transform.children.Count; i++)
                found = transform.children[i].GetComponentInChildren<T>();
            return found;
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        // Components added while the GameObject was inactive, whose Awake waits for SetActive(true).
        readonly List<Component> asleep = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            AddComponent<Transform>();
        }

        public Transform transform { get; private set; }

        public bool activeSelf { get; private set; }

        /// <summary>
        /// Awake runs at once on an active GameObject. A Transform, such as a RectTransform,
        /// becomes the GameObject's transform.
        /// </summary>
        public T AddComponent<T>() where T : Component
        {
            T component = Activator.CreateInstance<T>();
            component.gameObject = this;
            if (component is Transform added)
            {
                components.Remove(transform);
                transform = added;
            }
            components.Add(component);
            if (activeSelf)
                Call(component, "Awake");
            else
                asleep.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
            {
                if (component is T found)
                    return found;
            }
            return null;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value)
            {
                foreach (Component component in asleep)
                    Call(component, "Awake");
                asleep.Clear();
            }
        }

        /// <summary>
        /// Calls the named method, private ones too, on each of its components that has it.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (Component component in components.ToArray())
                Call(component, methodName);
        }

        static void Call(Component component, string methodName)
        {
            MethodInfo method = component.GetType().GetMethod(methodName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (method != null)
                method.Invoke(component, null);
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public void SetParent(Transform parent)
        {
            if (parentTransform != null)
                parentTransform.children.Remove(this);
            parentTransform = parent;
            if (parent != null)
                parent.children.Add(this);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; }
    }

    public class Canvas : Component
    {
        public float scaleFactor { get; set; } = 1;
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Rect
    {
    }

    public class Material : Object
    {
    }

    public class Mesh : Object
    {
    }

    /// <summary>
    /// The device's screen, set by whoever plays the game.
    /// </summary>
    public static class Screen
    {
        public static int width;
        public static int height;
        public static float dpi;
    }

    public enum ScreenOrientation
    {
        Portrait,
        LandscapeLeft
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}
