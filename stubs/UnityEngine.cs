// Stand-in for the Unity engine (UnityEngine and UnityEngine.UI), which is not rebuilt: only the
// members that the game's scripts call, enough for them to run outside the engine. There is no
// renderer, no frame loop and no store on disk.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class Object
    {
        // As in Unity, a missing object converts to false.
        public static implicit operator bool(Object exists)
        {
            return !ReferenceEquals(exists, null);
        }
    }

    public class Component : Object
    {
    }

    public class MonoBehaviour : Component
    {
        // Runs the routine at once up to its first yield; there are no frames to resume it in.
        public void StartCoroutine(IEnumerator routine)
        {
            routine.MoveNext();
        }
    }

    public class GameObject : Object
    {
        public T AddComponent<T>() where T : Component
        {
            return (T)Activator.CreateInstance(typeof(T), true);
        }

        // Nothing is drawn, so showing or hiding changes nothing.
        public void SetActive(bool value)
        {
        }
    }

    public class ScriptableObject : Object
    {
    }

    public class TextAsset : Object
    {
        public TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; private set; }
    }

    public class Texture2D : Object
    {
    }

    // Assets are looked up under Resources/ in the output folder, by path without extension.
    public static class Resources
    {
        public static Object Load(string path)
        {
            string strFile = Path.Combine(AppContext.BaseDirectory, "Resources", path);

            if (File.Exists(strFile + ".json"))
            {
                return new TextAsset(File.ReadAllText(strFile + ".json"));
            }
            if (File.Exists(strFile + ".png"))
            {
                return new Texture2D();
            }
            return null;
        }

        public static T Load<T>(string path) where T : Object
        {
            if (typeof(ScriptableObject).IsAssignableFrom(typeof(T)))
            {
                string strFile = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".asset");
                return File.Exists(strFile) ? (T)Activator.CreateInstance(typeof(T)) : null;
            }
            return Load(path) as T;
        }
    }

    // Values are kept in memory for the run.
    public static class PlayerPrefs
    {
        static Dictionary<string, int> m_Ints = new Dictionary<string, int>();
        static Dictionary<string, string> m_Strings = new Dictionary<string, string>();

        public static int GetInt(string key, int defaultValue)
        {
            int nValue;
            return m_Ints.TryGetValue(key, out nValue) ? nValue : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            m_Ints[key] = value;
        }

        public static string GetString(string key, string defaultValue)
        {
            string strValue;
            return m_Strings.TryGetValue(key, out strValue) ? strValue : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            m_Strings[key] = value;
        }

        public static void DeleteAll()
        {
            m_Ints.Clear();
            m_Strings.Clear();
        }
    }

    public static class Mathf
    {
        public static int Clamp(int value, int min, int max)
        {
            return value < min ? min : (value > max ? max : value);
        }
    }
}

namespace UnityEngine.UI
{
    // With no renderer, the text it is given is written to the console.
    public class Text : Component
    {
        string m_strText;

        public string text
        {
            get { return m_strText; }
            set
            {
                m_strText = value;
                Console.WriteLine(value);
            }
        }
    }
}
