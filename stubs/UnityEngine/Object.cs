// A stand-in for the Unity engine, written from what this game's scripts call: objects, components,
// and the host's part, the scene and its frame loop, which sends Awake, Start and Update.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public string name { get; set; }

        /// <summary>
        /// Copies a GameObject with its components and their field values into the scene.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)(Object)((GameObject)(Object)original).Copy();
        }

        /// <summary>
        /// Keeps the GameObject in the loop when a scene is switched.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }

        static bool Alive(Object o)
        {
            return !(o is null) && !o.destroyed;
        }

        // As in the engine, a destroyed object compares equal to null.
        public static bool operator ==(Object x, Object y)
        {
            return Alive(x) || Alive(y) ? ReferenceEquals(x, y) : true;
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public override bool Equals(object other)
        {
            return base.Equals(other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        internal bool kept;

        public bool activeSelf { get; private set; } = true;

        /// <summary>
        /// A new GameObject is in the scene and plays frames while it is active.
        /// </summary>
        public GameObject(string name = "GameObject")
        {
            this.name = name;
            Host.objects.Add(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public Component AddComponent(Type componentType)
        {
            Component component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        internal GameObject Copy()
        {
            GameObject copy = new GameObject(name + "(Clone)");
            copy.activeSelf = activeSelf;
            copy.components.AddRange(components.Select(c => c.Clone()));
            // A field that points at a part of the original points at the same part of the copy.
            foreach (Component c in copy.components)
            {
                c.gameObject = copy;
                c.awoken = c.started = false;
                for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                {
                    foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object value = field.GetValue(c);
                        int index = components.IndexOf(value as Component);
                        if (index >= 0)
                        {
                            field.SetValue(c, copy.components[index]);
                        }
                        else if (ReferenceEquals(value, this))
                        {
                            field.SetValue(c, copy);
                        }
                    }
                }
            }
            return copy;
        }

        internal void Destroy()
        {
            destroyed = true;
            components.ForEach(c => c.destroyed = true);
            Host.objects.Remove(this);
        }
    }

    public class Component : Object
    {
        internal bool awoken, started;

        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal Component Clone()
        {
            return (Component)MemberwiseClone();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    /// <summary>
    /// The host's part: the scene's GameObjects and the frame loop.
    /// </summary>
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();

        public static IReadOnlyList<GameObject> scene
        {
            get { return objects; }
        }

        /// <summary>
        /// Plays one frame of the given seconds: a pending scene load moves on, then each component of
        /// each active GameObject gets Awake and Start once, then Update.
        /// </summary>
        public static void Frame(float step = 1f / 60)
        {
            Time.deltaTime = step * Time.timeScale;
            Application.Advance();
            foreach (GameObject go in objects.ToArray())
            {
                foreach (Component c in go.components.ToArray())
                {
                    if (!go.activeSelf || c.destroyed)
                    {
                        continue;
                    }
                    if (!c.awoken)
                    {
                        c.awoken = true;
                        Send(c, "Awake");
                    }
                    if (!c.started)
                    {
                        c.started = true;
                        Send(c, "Start");
                    }
                    Send(c, "Update");
                }
            }
        }

        /// <summary>
        /// A fresh start of the engine: every GameObject, kept ones too, is destroyed, and Resources,
        /// scene loading, time and sound start anew. Saved PlayerPrefs stay.
        /// </summary>
        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray())
            {
                go.Destroy();
            }
            Resources.assets.Clear();
            Application.pending = null;
            Application.loadedLevelName = "";
            Time.timeScale = 1;
            AudioListener.pause = false;
        }

        static void Send(Component c, string message)
        {
            MethodInfo method = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            try
            {
                method?.Invoke(c, null);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }
}
