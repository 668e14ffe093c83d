// A plain stand-in for the game engine's API: not the engine, only the members that the scripts in
// src/ and the start in example/ call. Nothing is drawn or heard; the start prints what is shown
// and which sounds were played.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
        }

        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        /// <summary>
        /// The object itself first, then its children; the stand-in keeps no hierarchy, so the
        /// start puts a tile's letter on the tile itself.
        /// </summary>
        public T GetComponentInChildren<T>()
        {
            return GetComponent<T>();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    /// <summary>
    /// Channels run from 0 to 1.
    /// </summary>
    public record struct Color(float r, float g, float b, float a = 1)
    {
        public static Color red => new Color(1, 0, 0);
        public static Color black => new Color(0, 0, 0);
        public static Color green => new Color(0, 1, 0);
        public static Color blue => new Color(0, 0, 1);
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public AudioClip clip;

        /// <summary>
        /// What Play has played, for the start to print and clear.
        /// </summary>
        public readonly List<AudioClip> played = new List<AudioClip>();

        public void Play()
        {
            played.Add(clip);
        }
    }

    public class Animator : Component
    {
        public void Play(string stateName)
        {
        }
    }

    public class TextAsset : Object
    {
        public TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; }
    }

    public static class Random
    {
        private static readonly System.Random generator = new System.Random();

        /// <summary>
        /// The upper bound is left out; Range(0, 0) gives 0.
        /// </summary>
        public static int Range(int minInclusive, int maxExclusive)
        {
            return generator.Next(minInclusive, maxExclusive);
        }
    }

    public static class Time
    {
        /// <summary>
        /// Seconds since the last frame, set by the start each frame.
        /// </summary>
        public static float deltaTime;
    }

    public static class Input
    {
        public static bool backButtonLeavesApp;
    }

    /// <summary>
    /// Whole numbers under string keys, kept in PlayerPrefs.txt beside the program's binaries as
    /// "key=value" lines, so they outlast a restart.
    /// </summary>
    public static class PlayerPrefs
    {
        private static readonly string path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        private static Dictionary<string, int> values;

        public static int GetInt(string key, int defaultValue)
        {
            return load().TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            load()[key] = value;
            File.WriteAllLines(path, values.Select(pair => pair.Key + "=" + pair.Value));
        }

        private static Dictionary<string, int> load()
        {
            if (values == null)
            {
                values = new Dictionary<string, int>();
                if (File.Exists(path))
                {
                    foreach (string line in File.ReadAllLines(path))
                    {
                        string[] pair = line.Split('=');
                        values[pair[0]] = int.Parse(pair[1]);
                    }
                }
            }
            return values;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = string.Empty;
        public Color color = Color.black;
    }

    public class Image : Component
    {
        public Color color = new Color(1, 1, 1);
    }

    public class Button : Component
    {
        public bool interactable = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// The start's loader, which builds the scene of a build index or refuses it.
        /// </summary>
        public static Action<int> loader;

        public static void LoadScene(int sceneBuildIndex)
        {
            loader(sceneBuildIndex);
        }
    }
}
