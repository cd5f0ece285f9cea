// Stand-in for the Unity engine: the members that the hub's scripts call, printing to the console.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
        }
    }

    public static class Application
    {
        /// <summary>
        /// This only prints a line, whereas Unity's Application.Quit closes the player.
        /// </summary>
        public static void Quit()
        {
            Console.WriteLine("Application.Quit: the player quits");
        }
    }

    public class GameObject
    {
        public string name;
        private readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
        }

        public T AddComponent<T>() where T : Component
        {
            T component = (T)Activator.CreateInstance(typeof(T), true);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return default(T);
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
    }

    public class MonoBehaviour : Component
    {
    }
}

namespace UnityEngine.UI
{
    /// <summary>The stand-in's screen: prints its text when it is set.</summary>
    public class Text : MonoBehaviour
    {
        private string value;

        public string text
        {
            get { return value; }
            // This also prints "[object name] text" to the console, which Unity's Text does not
            // do; the tests compare that output.
            set
            {
                this.value = value;
                Console.WriteLine("[" + gameObject.name + "] " + value);
            }
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();
}
