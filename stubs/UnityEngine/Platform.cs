// Plain stand-in for the game engine's application, time, storage and device: preferences in a plain
// file, textures from the Resources folder beside the program, and the phone's calls printed, not made.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        internal static double now;
        public static float timeScale = 1;

        public static float time { get { return (float)now; } }
        /// <summary>
        /// Fixed in this stub at 0.02 s per frame times timeScale, where Unity measures the real
        /// time of the last frame.
        /// </summary>
        public static float deltaTime { get { return 0.02f * timeScale; } }
    }

    public static class PlayerPrefs
    {
        private static string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        private static Dictionary<string, string> values;

        // The file the preferences are kept in; they are read from it again.
        public static string path
        {
            get { return file; }
            set
            {
                file = value;
                values = null;
            }
        }

        private static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                    values = File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('\t', 2)).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
                return values;
            }
        }

        public static string GetString(string key) { string v; return Values.TryGetValue(key, out v) ? v : ""; }

        public static void SetString(string key, string value) { Values[key] = value; }

        public static int GetInt(string key) { int v; return int.TryParse(GetString(key), out v) ? v : 0; }

        public static void SetInt(string key, int value) { SetString(key, value.ToString()); }

        public static void Save() { File.WriteAllLines(file, Values.Select(p => p.Key + "\t" + p.Value)); }
    }

    public static class Resources
    {
        // A texture from Resources/NAME.png, its size read from the image's header; null when absent.
        public static Object Load(string path, Type systemTypeInstance)
        {
            // systemTypeInstance is ignored here, while Unity returns only an asset of the asked
            // type.
            string png = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
            if (!File.Exists(png))
                return null;
            byte[] data = File.ReadAllBytes(png);
            return new Texture { name = path, width = BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(16)), height = BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(20)) };
        }
    }

    public enum RuntimePlatform { WindowsEditor = 7, Android = 11 }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        /// <summary>
        /// Always Android in this stub; Unity reports the platform the player really runs on.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

        // The level is loaded at the end of the frame.
        public static void LoadLevel(int index) { Engine.pendingLevel = index; }

        public static void Quit() { Engine.quit = true; }

        public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
    }

    public enum AndroidActivityIndicatorStyle { DontShow = -1, Large = 0 }

    public static class Handheld
    {
        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { Console.WriteLine("activity indicator style " + style); }

        public static void StartActivityIndicator() { Console.WriteLine("activity indicator started"); }
    }

    // The phone's Java side: each call is printed.
    public class AndroidJavaObject
    {
        internal string name;

        /// <summary>
        /// The arguments are ignored here; Unity calls the Java method with them.
        /// </summary>
        public void Call(string methodName, params object[] args) { Console.WriteLine("Android call " + name + "." + methodName); }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
        {
            name = className;
            Console.WriteLine("Android class " + className);
        }

        public T GetStatic<T>(string fieldName) where T : AndroidJavaObject, new()
        {
            Console.WriteLine("Android get " + name + "." + fieldName);
            return new T { name = name + "." + fieldName };
        }
    }
}
