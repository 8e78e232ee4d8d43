// A plain stand-in for the Unity engine, which is the host and is not rebuilt: only the objects,
// components, frame loop, coroutines, Invoke, SendMessage and PlayerPrefs that the game's scripts
// call, plus the player loop (Player) that makes them run outside the editor.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x;

        public float y;

        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", this.x, this.y, this.z);
        }
    }

    public class Transform
    {
        public Vector3 localPosition;

        public Vector3 localScale = new Vector3(1f, 1f, 1f);
    }

    public static class Time
    {
        public const float deltaTime = 1f / 64f;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class GameObject
    {
        public string name;

        public Transform transform = new Transform();

        public List<MonoBehaviour> components = new List<MonoBehaviour>();

        private bool active = true;

        /// <summary>
        /// A new object belongs to the loaded scene, as in Unity.
        /// </summary>
        public GameObject(string name)
        {
            this.name = name;
            Player.objects.Add(this);
        }

        public bool activeSelf
        {
            get { return this.active; }
        }

        public void SetActive(bool value)
        {
            this.active = value;
        }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T();
            component.gameObject = this;
            this.components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : MonoBehaviour
        {
            return this.components.OfType<T>().FirstOrDefault();
        }

        public MonoBehaviour GetComponent(string type)
        {
            return this.components.Find(component => component.GetType().Name == type);
        }

        /// <summary>
        /// Calls the method, private too, on each component that has it.
        /// </summary>
        public void SendMessage(string methodName)
        {
            bool received = false;
            foreach (MonoBehaviour component in this.components.ToArray())
            {
                received |= Player.Call(component, methodName);
            }
            if (!received)
            {
                Debug.Log("SendMessage " + methodName + " has no receiver!");
            }
        }
    }

    public class MonoBehaviour
    {
        public GameObject gameObject;

        public bool enabled = true;

        internal bool started;

        internal List<IEnumerator> coroutines = new List<IEnumerator>();

        internal List<KeyValuePair<string, float>> invokes = new List<KeyValuePair<string, float>>();

        public Transform transform
        {
            get { return this.gameObject.transform; }
        }

        public T GetComponent<T>() where T : MonoBehaviour
        {
            return this.gameObject.GetComponent<T>();
        }

        /// <summary>
        /// Runs the routine to its first yield now; the player loop resumes it each later frame.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                this.coroutines.Add(routine);
            }
        }

        public void Invoke(string methodName, float time)
        {
            this.invokes.Add(new KeyValuePair<string, float>(methodName, Player.time + time));
        }
    }

    /// <summary>
    /// Stores strings by key in a file in the working folder, so that a save outlives the run.
    /// </summary>
    public static class PlayerPrefs
    {
        private const string path = "PlayerPrefs.txt";

        private static Dictionary<string, string> values = File.Exists(path)
            ? File.ReadAllLines(path).Select(line => line.Split('=', 2)).ToDictionary(pair => pair[0], pair => pair[1])
            : new Dictionary<string, string>();

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static string GetString(string key)
        {
            return values.TryGetValue(key, out string value) ? value : "";
        }

        public static void Save()
        {
            File.WriteAllLines(path, values.Select(pair => pair.Key + "=" + pair.Value));
        }

        public static void DeleteAll()
        {
            values.Clear();
            File.Delete(path);
        }
    }

    /// <summary>
    /// The player loop of the stand-in: frames of a fixed Time.deltaTime over the loaded scene.
    /// </summary>
    public static class Player
    {
        public static List<GameObject> objects = new List<GameObject>();

        public static float time;

        /// <summary>
        /// Drops the objects of the previous scene.
        /// </summary>
        public static void NewScene()
        {
            objects.Clear();
        }

        /// <summary>
        /// Runs frames until at least the given seconds have passed.
        /// </summary>
        public static void Run(float seconds)
        {
            for (int frame = (int)Math.Ceiling(seconds / Time.deltaTime); frame > 0; frame--)
            {
                Frame();
            }
        }

        /// <summary>
        /// Start before a component's first Update, Update on enabled components of active objects,
        /// then the coroutines that were waiting when the frame began, then the due Invokes.
        /// </summary>
        private static void Frame()
        {
            time += Time.deltaTime;
            MonoBehaviour[] behaviours = objects.Where(item => item.activeSelf).SelectMany(item => item.components).ToArray();
            IEnumerator[][] waiting = behaviours.Select(behaviour => behaviour.coroutines.ToArray()).ToArray();
            foreach (MonoBehaviour behaviour in behaviours.Where(behaviour => behaviour.enabled))
            {
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
                Call(behaviour, "Update");
            }
            for (int i = 0; i < behaviours.Length; i++)
            {
                foreach (IEnumerator routine in waiting[i])
                {
                    if (!routine.MoveNext())
                    {
                        behaviours[i].coroutines.Remove(routine);
                    }
                }
                foreach (KeyValuePair<string, float> invoke in behaviours[i].invokes.Where(invoke => invoke.Value <= time).ToArray())
                {
                    behaviours[i].invokes.Remove(invoke);
                    Call(behaviours[i], invoke.Key);
                }
            }
        }

        /// <summary>
        /// Calls a method without parameters by name, private ones of base classes too, as Unity
        /// does for its messages. Returns whether the target has it.
        /// </summary>
        public static bool Call(object target, string methodName)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method != null)
                {
                    method.Invoke(target, null);
                    return true;
                }
            }
            return false;
        }
    }
}
