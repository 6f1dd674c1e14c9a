// A stand-in for the Unity engine, written from what this game's scripts call: scene loading,
// Resources, PlayerPrefs, time, sound, colours, textures, renderers and the Animation component.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AsyncOperation
    {
        internal string levelName;

        public bool allowSceneActivation { get; set; } = true;

        public float progress { get; internal set; }

        public bool isDone { get; internal set; }
    }

    public static class Application
    {
        internal static AsyncOperation pending;

        public static string loadedLevelName { get; internal set; } = "";

        public static event Action quitting;

        public static AsyncOperation LoadLevelAsync(string levelName)
        {
            pending = new AsyncOperation { levelName = levelName };
            return pending;
        }

        public static void Quit()
        {
            quitting?.Invoke();
        }

        /// <summary>
        /// At the start of a frame: the scene is loaded as far as 0.9 while its activation is held;
        /// once it is allowed, the scene switches, and the GameObjects not kept are destroyed.
        /// </summary>
        internal static void Advance()
        {
            if (pending == null)
            {
                return;
            }
            if (!pending.allowSceneActivation)
            {
                pending.progress = 0.9f;
                return;
            }
            loadedLevelName = pending.levelName;
            foreach (GameObject go in Host.objects.ToArray())
            {
                if (!go.kept)
                {
                    go.Destroy();
                }
            }
            pending.progress = 1;
            pending.isDone = true;
            pending = null;
        }
    }

    public static class Resources
    {
        internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

        /// <summary>
        /// The host's part: places an asset under a path, as the editor does for a Resources folder.
        /// A GameObject placed here is a prefab: it leaves the scene and plays no frames.
        /// </summary>
        public static void Add(string path, Object asset)
        {
            assets[path] = asset;
            Host.objects.Remove(asset as GameObject);
        }

        public static T Load<T>(string path) where T : Object
        {
            return assets.TryGetValue(path, out Object asset) ? asset as T : null;
        }
    }

    /// <summary>
    /// Kept in memory for the process.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return ints.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static void DeleteAll()
        {
            ints.Clear();
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }

        public static float timeScale { get; set; } = 1;
    }

    public static class AudioListener
    {
        public static bool pause { get; set; }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color red
        {
            get { return new Color(1, 0, 0, 1); }
        }

        public static Color white
        {
            get { return new Color(1, 1, 1, 1); }
        }
    }

    public class Texture : Object
    {
    }

    public class Material : Object
    {
        public Texture mainTexture { get; set; }
    }

    public class Renderer : Component
    {
        Material own;

        /// <summary>
        /// The renderer's own material, made on first use.
        /// </summary>
        public Material material
        {
            get { return own ?? (own = new Material()); }
        }
    }

    /// <summary>
    /// The engine's Animation component: which clips are playing.
    /// </summary>
    public class Animation : Component
    {
        readonly HashSet<string> playing = new HashSet<string>();

        public void Play(string animation)
        {
            playing.Add(animation);
        }

        public void Stop(string name)
        {
            playing.Remove(name);
        }

        public bool IsPlaying(string name)
        {
            return playing.Contains(name);
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public readonly string header;

        public HeaderAttribute(string header)
        {
            this.header = header;
        }
    }
}
