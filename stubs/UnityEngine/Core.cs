// Stand-in for the Unity engine: values, time, input, resources, application, player prefs,
// JSON, logging and the WWW request that src/ calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 zero => new Vector2(0, 0);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new Color(1, 1, 1, 1);
    }

    public struct Color32
    {
        public byte r, g, b, a;
        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
    }

    public enum TextAnchor { MiddleCenter }
    public enum KeyCode { Escape }
    public enum TouchPhase { Began, Moved, Ended, Canceled }
    public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

    public static class Mathf
    {
        public static float Abs(float f) => Math.Abs(f);
    }

    public static class Random
    {
        static readonly System.Random r = new System.Random();
        /// <summary>max is exclusive.</summary>
        public static int Range(int min, int max) => r.Next(min, max);
        /// <summary>
        /// Unity's float Range can return max. Here NextDouble stays below 1, so max itself never
        /// comes back.
        /// </summary>
        public static float Range(float min, float max) => min + (float)r.NextDouble() * (max - min);
    }

    public static class Time
    {
        public static float time { get; internal set; }
        /// <summary>
        /// This is fixed at one sixtieth of a second every frame, while Unity reports the measured
        /// length of the last frame.
        /// </summary>
        public static float deltaTime => 1f / 60f;
    }

    public static class Screen
    {
        public static int width { get; set; } = 1080;
        public static int height { get; set; } = 1920;
    }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    /// <summary>Input the host sets before a frame; it lasts that one frame.</summary>
    public static class Input
    {
        static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        static readonly List<Touch> touches = new List<Touch>();

        public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
        public static int touchCount => touches.Count;
        public static Touch GetTouch(int index) => touches[index];

        public static void PressKey(KeyCode key) => keys.Add(key);
        public static void SetTouch(Vector2 position, TouchPhase phase) { touches.Clear(); touches.Add(new Touch { position = position, phase = phase }); }

        internal static void EndFrame() { keys.Clear(); touches.Clear(); }
    }

    public static class Debug
    {
        /// <summary>Every logged line, for the host to print.</summary>
        public static readonly List<string> Lines = new List<string>();
        public static void Log(object message) { lock (Lines) Lines.Add(Convert.ToString(message)); }
    }

    public class TextAsset : Object { public string text; }
    public class Sprite : Object { }
    public class Font : Object { }
    public class AudioClip : Object { }
    public class RuntimeAnimatorController : Object { }

    public class Animator : Behaviour { public RuntimeAnimatorController runtimeAnimatorController; }

    public class AudioSource : Behaviour
    {
        /// <summary>
        /// Only the clip's name is logged and no sound plays, unlike Unity.
        /// </summary>
        public void PlayOneShot(AudioClip clip) => Debug.Log("PlayOneShot: " + (clip == null ? "(none)" : clip.name));
    }

    public class CanvasGroup : Behaviour { public bool blocksRaycasts = true; }

    /// <summary>Loads from the Resources folder beside the program: text from .json or .txt, other
    /// assets as named placeholders when a file of that name exists.</summary>
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object, new()
        {
            string klasor = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path) ?? "");
            string ad = Path.GetFileName(path);
            if (!Directory.Exists(klasor)) return null;
            string dosya = Directory.GetFiles(klasor).FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == ad
                && (typeof(T) != typeof(TextAsset) || f.EndsWith(".json") || f.EndsWith(".txt")));
            if (dosya == null) return null;
            T t = new T { name = ad };
            if (t is TextAsset ta) ta.text = File.ReadAllText(dosya);
            return t;
        }
    }

    public static class Application
    {
        public static string persistentDataPath { get; set; } = Path.Combine(Path.GetTempPath(), "oyun");
        /// <summary>Set by Quit, for the host's loop to end.</summary>
        public static bool QuitRequested { get; internal set; }

        /// <summary>The device's network state; the host may change it.</summary>
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

        public static void OpenURL(string url) => Debug.Log("OpenURL: " + url);

        /// <summary>Sends OnApplicationQuit to the active behaviours once, then marks the quit.</summary>
        public static void Quit()
        {
            if (QuitRequested) return;
            QuitRequested = true;
            // Unlike Unity, Quit does not end the program. It sets the flag, and OnApplicationQuit
            // goes only to behaviours on active objects whose Started is set.
            foreach (GameObject g in GameObject.All.ToArray())
                if (g.activeInHierarchy)
                    foreach (Component c in g.Components.ToArray())
                        if (c is MonoBehaviour m && m.Started) m.Call("OnApplicationQuit");
        }
    }

    /// <summary>Integer prefs kept in a file under persistentDataPath.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, int> values;
        static string Dosya => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");

        static Dictionary<string, int> Values => values ??= File.Exists(Dosya)
            ? JsonSerializer.Deserialize<Dictionary<string, int>>(File.ReadAllText(Dosya)) : new Dictionary<string, int>();

        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static int GetInt(string key) => Values.TryGetValue(key, out int v) ? v : 0;
        /// <summary>
        /// Each SetInt and DeleteKey writes the whole file at once. Unity keeps changes in memory
        /// until PlayerPrefs.Save or quit.
        /// </summary>
        public static void SetInt(string key, int value) { Values[key] = value; Save(); }
        public static void DeleteKey(string key) { Values.Remove(key); Save(); }

        static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(Dosya, JsonSerializer.Serialize(Values));
        }

        internal static void Reset() { values = null; }
    }

    /// <summary>JSON over public fields.</summary>
    public static class JsonUtility
    {
        static readonly JsonSerializerOptions secenek = new JsonSerializerOptions { IncludeFields = true };
        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, secenek);
        /// <summary>
        /// System.Text.Json also writes public properties, which Unity's JsonUtility leaves out.
        /// </summary>
        public static string ToJson(object obj) => JsonSerializer.Serialize(obj, obj.GetType(), secenek);
    }

    public static class SystemInfo
    {
        /// <summary>Stable for the machine.</summary>
        public static string deviceUniqueIdentifier =>
            File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName;
    }

    /// <summary>A real HTTP GET; text is "" when it fails. http_proxy applies.</summary>
    public class WWW
    {
        readonly Task<string> istek;

        public WWW(string url) { istek = UnityEngine.Networking.Http.Get(url); }

        public bool isDone => istek.IsCompleted;
        public string text => istek.Result;
        internal void Wait() => istek.Wait();
    }
}

namespace UnityEngine.Networking
{
    public static class Http
    {
        public static async Task<string> Get(string url)
        {
            try
            {
                using HttpClient c = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
                return await c.GetStringAsync(url).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}
