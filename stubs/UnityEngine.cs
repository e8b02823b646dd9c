// Stand-in for the Unity engine: only the members that this project calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        public GameObject gameObject;

        /// <summary>
        /// Empty here; Unity keeps the target alive across scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(MonoBehaviour target)
        {
        }
    }

    public class GameObject
    {
        static readonly Dictionary<string, GameObject> named = new Dictionary<string, GameObject>();
        readonly List<MonoBehaviour> components = new List<MonoBehaviour>();
        public string name;

        public GameObject(string name)
        {
            this.name = name;
            named[name] = this;
        }

        public static GameObject Find(string name)
        {
            return named.GetValueOrDefault(name);
        }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour component in components)
            {
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                // A message that no component handles is silently dropped here; Unity logs an
                // error unless told that a receiver is not required.
                if (method != null)
                {
                    method.Invoke(component, value == null ? null : new[] { value });
                }
            }
        }
    }

    public static class PlayerPrefs
    {
        const string path = "PlayerPrefs.txt";

        static Dictionary<string, string> Load()
        {
            return !File.Exists(path) ? new Dictionary<string, string>() : File.ReadAllLines(path).Select(line => line.Split('=', 2)).ToDictionary(pair => pair[0], pair => pair[1]);
        }

        public static string GetString(string key)
        {
            return Load().GetValueOrDefault(key, "");
        }

        public static void SetString(string key, string value)
        {
            Dictionary<string, string> prefs = Load();
            prefs[key] = value;
            File.WriteAllLines(path, prefs.Select(pair => pair.Key + "=" + pair.Value));
        }

        public static int GetInt(string key)
        {
            int.TryParse(GetString(key), out int value);
            return value;
        }

        public static void SetInt(string key, int value)
        {
            SetString(key, value.ToString());
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public static class Random
    {
        public static int Range(int min, int max)
        {
            return System.Random.Shared.Next(min, max);
        }
    }

    public static class Input
    {
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        /// <summary>
        /// An unset axis gives 0 here; Unity throws for an axis not defined in its input settings.
        /// </summary>
        public static float GetAxis(string name)
        {
            return axes.GetValueOrDefault(name);
        }

        public static float GetAxisRaw(string name)
        {
            return Math.Sign(GetAxis(name));
        }
    }
}

namespace UnityEngine.UI
{
}

namespace UnityEngine.SceneManagement
{
}
