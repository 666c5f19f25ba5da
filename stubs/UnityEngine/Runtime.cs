// Stand-in for the Unity engine (not Unity itself): time, input, screen, application, physics queries, resources, GUI skins and attributes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Input
    {
        internal static readonly bool[] buttons = new bool[3], previous = new bool[3];
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        public static Vector3 mousePosition { get; internal set; }
        public static bool GetMouseButton(int button) { return buttons[button]; }
        /// <summary>True only in the frame the button went down.</summary>
        public static bool GetMouseButtonDown(int button) { return buttons[button] && !previous[button]; }
        public static bool GetMouseButtonUp(int button) { return !buttons[button] && previous[button]; }
        public static float GetAxis(string axisName) { float v; return axes.TryGetValue(axisName, out v) ? v : 0; }
        public static bool GetKey(KeyCode key) { return keys.Contains(key); }
    }

    public enum KeyCode { None = 0, Escape = 27 }

    public struct Resolution
    {
        public int width, height, refreshRate;
    }

    public static class Screen
    {
        public static int width { get; internal set; }
        public static int height { get; internal set; }
        public static bool fullScreen { get; set; }
        /// <summary>The display's resolution.</summary>
        public static Resolution currentResolution { get; internal set; }
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }
    }

    public enum QualityLevel { Fastest, Fast, Simple, Good, Beautiful, Fantastic }

    public static class QualitySettings
    {
        public static QualityLevel currentLevel { get; set; }
    }

    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, OSXWebPlayer = 3, WindowsWebPlayer = 5, WindowsEditor = 7 }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }
        public static RuntimePlatform platform { get; set; }
        public static bool isEditor { get { return platform == RuntimePlatform.WindowsEditor || platform == RuntimePlatform.OSXEditor; } }
        public static bool isWebPlayer { get { return platform == RuntimePlatform.WindowsWebPlayer || platform == RuntimePlatform.OSXWebPlayer; } }
        /// <summary>
        /// Unlike Unity's per-application data folder, this is a fixed folder under the system temp
        /// path.
        /// </summary>
        public static string persistentDataPath { get { return Path.Combine(Path.GetTempPath(), "unity-player"); } }
        internal static bool quitting;

        /// <summary>Destroys the current scene's objects and runs the builder the host registered under this name.</summary>
        public static void LoadLevel(string name) { Scene.LoadLevel(name); }

        /// <summary>
        /// Unity ignores Quit in the editor, but this sends OnApplicationQuit and sets quitting on
        /// any platform.
        /// </summary>
        public static void Quit()
        {
            foreach (var go in Scene.Live) go.SendMessage("OnApplicationQuit");
            quitting = true;
        }
    }

    public static class Physics
    {
        /// <summary>The nearest enabled collider's world box that the ray hits within distance, on a layer of the mask.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask)
        {
            hitInfo = new RaycastHit();
            float best = float.MaxValue;
            foreach (var go in Scene.Live.Where(o => o.activeInHierarchy && (layerMask & (1 << o.layer)) != 0))
                foreach (var c in go.GetComponents<Collider>().Where(c => c.enabled))
                {
                    float t = c.bounds.IntersectRay(ray);
                    if (t < 0 || t > distance || t >= best) continue;
                    best = t;
                    hitInfo = new RaycastHit { collider = c, distance = t, point = ray.GetPoint(t) };
                }
            return hitInfo.collider != null;
        }
    }

    public static class Resources
    {
        static string Folder { get { return Path.Combine(AppContext.BaseDirectory, "Resources"); } }

        public static Object Load(string path) { return Load(path, typeof(Object)); }

        /// <summary>Reads a file of the Resources folder by its name without extension: a TextAsset or a Texture2D; null when absent.</summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            var dir = Path.Combine(Folder, Path.GetDirectoryName(path) ?? string.Empty);
            if (!Directory.Exists(dir)) return null;
            var file = Directory.GetFiles(dir).FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == Path.GetFileName(path));
            if (file == null) return null;
            var ext = Path.GetExtension(file).ToLowerInvariant();
            Object asset;
            if (ext == ".png" || ext == ".jpg") asset = new Texture2D();
            else asset = new TextAsset { bytes = File.ReadAllBytes(file) };
            asset.name = Path.GetFileNameWithoutExtension(file);
            return systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(Convert.ToString(message).TrimEnd('\r', '\n')); }
    }

    [Serializable]
    public class GUIStyleState
    {
        public Color textColor = Color.black;
    }

    [Serializable]
    public class GUIStyle
    {
        public string name = string.Empty;
        public GUIStyleState normal = new GUIStyleState();
        public GUIStyle() { }
        public GUIStyle(string name) { this.name = name; }
    }

    public class GUISkin : Object
    {
        public GUIStyle[] customStyles = new GUIStyle[0];
        public GUIStyle FindStyle(string styleName) { return customStyles.FirstOrDefault(s => s.name == styleName); }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        /// <summary>
        /// Only the one-type and two-type constructors exist here, so m_Type2 stays null, whereas
        /// Unity also accepts a third type.
        /// </summary>
        public Type m_Type0, m_Type1, m_Type2;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
        public RequireComponent(Type requiredComponent, Type requiredComponent2) : this(requiredComponent) { m_Type1 = requiredComponent2; }
    }
}
