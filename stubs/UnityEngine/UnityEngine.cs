/*
 * Stand-in for the Unity engine, which is not rebuilt here: the core members that the game's
 * scripts call, and what the console host needs to play the engine's part. There is no sound
 * device or browser here, so sounds and addresses are written to the console.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>Keeps the object when another scene loads.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }
    }

    public class GameObject : Object
    {
        public readonly List<Component> components = new List<Component>();
        public bool activeSelf { get; private set; } = true;
        /// <summary>Set by DontDestroyOnLoad; the host leaves such objects when it loads a scene.</summary>
        public bool kept;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent(typeof(Transform));
        }

        public Transform transform { get { return GetComponent<Transform>(); } }

        public void SetActive(bool value) { activeSelf = value; }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Transform : Component { }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message) { Console.WriteLine(message); }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;

        public void Play() { Console.WriteLine("plays " + clip?.name); }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r; this.g = g; this.b = b; this.a = a;
        }
    }

    public struct Color32
    {
        public byte r, g, b, a;

        public Color32(byte r, byte g, byte b, byte a)
        {
            this.r = r; this.g = g; this.b = b; this.a = a;
        }

        public static implicit operator Color(Color32 c)
        {
            return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
        }
    }

    public static class Application
    {
        public static void OpenURL(string url) { Console.WriteLine("opens " + url); }
    }

    public struct Resolution
    {
        public int width, height;
    }

    public static class Screen
    {
        /// <summary>Set by the host from its command line.</summary>
        public static Resolution currentResolution;
    }

    public static class Time
    {
        /// <summary>Set by the host each frame.</summary>
        public static float deltaTime;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>From min up to max, max excluded; equal bounds give min, and swapped bounds are turned round.</summary>
        public static int Range(int min, int max)
        {
            return min <= max ? random.Next(min, max) : random.Next(max + 1, min + 1);
        }
    }

    /// <summary>Keys kept in a file, so that a game survives a restart.</summary>
    public static class PlayerPrefs
    {
        class Keys
        {
            public Dictionary<string, string> strings = new Dictionary<string, string>();
            public Dictionary<string, float> floats = new Dictionary<string, float>();
        }

        static string file = "playerprefs.json";
        static Keys keys;

        /// <summary>The file that keeps the keys; setting it reads them from there anew.</summary>
        public static string path
        {
            get { return file; }
            set { file = value; keys = null; }
        }

        static Keys All
        {
            get
            {
                if (keys == null)
                    keys = File.Exists(file) ? JsonConvert.DeserializeObject<Keys>(File.ReadAllText(file)) : new Keys();
                return keys;
            }
        }

        public static string GetString(string key) { return All.strings.TryGetValue(key, out var value) ? value : ""; }
        public static void SetString(string key, string value) { All.strings[key] = value; }
        public static float GetFloat(string key) { return All.floats.TryGetValue(key, out var value) ? value : 0; }
        public static void SetFloat(string key, float value) { All.floats[key] = value; }

        public static void DeleteKey(string key)
        {
            All.strings.Remove(key);
            All.floats.Remove(key);
        }

        public static void Save() { File.WriteAllText(file, JsonConvert.SerializeObject(All)); }
    }

    /// <summary>Public instance fields to JSON and back, handed on to Newtonsoft.Json.</summary>
    public static class JsonUtility
    {
        class PublicFields : DefaultContractResolver
        {
            protected override List<MemberInfo> GetSerializableMembers(Type type)
            {
                return type.GetFields(BindingFlags.Public | BindingFlags.Instance).Cast<MemberInfo>().ToList();
            }

            // A class with no parameterless constructor is built without running one.
            protected override JsonObjectContract CreateObjectContract(Type type)
            {
                var contract = base.CreateObjectContract(type);
                if (type.GetConstructor(Type.EmptyTypes) == null)
                    contract.DefaultCreator = () => RuntimeHelpers.GetUninitializedObject(type);
                return contract;
            }
        }

        static readonly JsonSerializerSettings settings = new JsonSerializerSettings { ContractResolver = new PublicFields() };

        public static string ToJson(object obj) { return JsonConvert.SerializeObject(obj, settings); }

        public static T FromJson<T>(string json) { return JsonConvert.DeserializeObject<T>(json, settings); }
    }
}
