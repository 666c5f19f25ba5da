// Stand-in for the Unity engine (not Unity itself): the host side. Nothing in the game calls this; a host
// (the example, a test) registers scenes, steps frames, plays the pointer and keeps prefabs with it.
using System;
using System.Linq;

namespace UnityEngine
{
    public static class EngineHost
    {
        /// <summary>Forgets every object, level and input, and puts screen and player back to their start.</summary>
        public static void Reset()
        {
            foreach (var go in Scene.objects.ToArray()) Scene.DestroyNow(go);
            Scene.objects.Clear();
            Scene.levels.Clear();
            Scene.pendingDestroy.Clear();
            Scene.coroutines.Clear();
            Scene.touching.Clear();
            Scene.hovered = Scene.lastHovered = Scene.pressed = null;
            Array.Clear(Input.buttons, 0, 3);
            Array.Clear(Input.previous, 0, 3);
            Input.axes.Clear();
            Input.keys.Clear();
            Input.mousePosition = Vector3.zero;
            Screen.SetResolution(1024, 768, false);
            Screen.currentResolution = new Resolution { width = 1920, height = 1080, refreshRate = 60 };
            Application.platform = RuntimePlatform.WindowsPlayer;
            Application.loadedLevelName = null;
            Application.quitting = false;
            QualitySettings.currentLevel = QualityLevel.Good;
        }

        static EngineHost() { Reset(); }

        /// <summary>Registers the builder that makes a level's objects, as its scene file would.</summary>
        public static void RegisterLevel(string name, Action builder) { Scene.levels[name] = builder; }

        /// <summary>Runs frames of deltaTime seconds each.</summary>
        public static void Step(int frames = 1, float deltaTime = 0.02f)
        {
            for (int i = 0; i < frames; i++)
            {
                Time.deltaTime = deltaTime;
                Scene.Step();
                Array.Copy(Input.buttons, Input.previous, 3);
                Input.axes.Clear();
            }
        }

        public static Vector3 MousePosition { get { return Input.mousePosition; } set { Input.mousePosition = value; } }
        public static void SetMouseButton(int button, bool down) { Input.buttons[button] = down; }
        /// <summary>Axes hold for the next frame only, as mouse movement does.</summary>
        public static void SetAxis(string axisName, float value) { Input.axes[axisName] = value; }
        public static void SetKey(KeyCode key, bool down) { if (down) Input.keys.Add(key); else Input.keys.Remove(key); }

        /// <summary>The object under the pointer, in place of the raycast Unity makes for mouse messages.</summary>
        public static GameObject UnderPointer { get { return Scene.hovered; } set { Scene.hovered = value; } }

        /// <summary>Builds objects that are assets (prefabs), not part of the scene: no messages, not found, kept by LoadLevel.</summary>
        public static GameObject Prefab(Func<GameObject> build)
        {
            Scene.buildingAssets++;
            try { return build(); }
            finally { Scene.buildingAssets--; }
        }

        public static bool HasQuit { get { return Application.quitting; } }
    }
}
