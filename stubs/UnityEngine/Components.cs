// Stand-in for the Unity engine (not Unity itself): built-in components and assets, with no rendering or physics simulation.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Material : Object
    {
        [SerializeField] Color m_Color = Color.white;
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>(), scales = new Dictionary<string, Vector2>();
        public Material(string name) { this.name = name; }
        public Material(Material source)
        {
            name = source.name;
            m_Color = source.m_Color;
            foreach (var kv in source.offsets) offsets[kv.Key] = kv.Value;
            foreach (var kv in source.scales) scales[kv.Key] = kv.Value;
        }
        public Color color { get { return m_Color; } set { m_Color = value; } }
        public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }
        public Vector2 GetTextureOffset(string propertyName) { Vector2 v; return offsets.TryGetValue(propertyName, out v) ? v : Vector2.zero; }
        public void SetTextureScale(string propertyName, Vector2 scale) { scales[propertyName] = scale; }
    }

    public class Renderer : Component
    {
        [SerializeField] bool m_Enabled = true;
        [SerializeField] Material[] m_Materials = new Material[0];
        [SerializeField] Vector3 m_Size = Vector3.one;
        bool instanced;

        public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
        public Material sharedMaterial
        {
            get { return m_Materials.Length > 0 ? m_Materials[0] : null; }
            set { sharedMaterials = new[] { value }; }
        }
        public Material[] sharedMaterials { get { return (Material[])m_Materials.Clone(); } set { m_Materials = (Material[])value.Clone(); instanced = false; } }
        /// <summary>The first read makes this renderer's own copies and keeps returning those same instances.</summary>
        public Material material
        {
            get { return materials.FirstOrDefault(); }
            set { m_Materials = m_Materials.Length > 1 ? new[] { value }.Concat(m_Materials.Skip(1)).ToArray() : new[] { value }; instanced = true; }
        }
        public Material[] materials
        {
            get
            {
                if (!instanced)
                {
                    m_Materials = m_Materials.Select(m => m == null ? null : new Material(m) { name = m.name + " (Instance)" }).ToArray();
                    instanced = true;
                }
                return (Material[])m_Materials.Clone();
            }
            set { m_Materials = (Material[])value.Clone(); instanced = true; }
        }
        /// <summary>The world box of a unit cube scaled by size and moved by the transform.</summary>
        public Bounds bounds { get { return Bounds.Around(transform, Vector3.zero, m_Size); } }
    }

    public class MeshRenderer : Renderer { }

    public class Collider : Component
    {
        [SerializeField] bool m_Enabled = true;
        [SerializeField] bool m_IsTrigger;
        public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
        public bool isTrigger { get { return m_IsTrigger; } set { m_IsTrigger = value; } }
        /// <summary>
        /// The base collider's box is always a unit cube on the transform in this stub, unlike
        /// Unity, where the bounds follow the collider's own shape.
        /// </summary>
        public virtual Bounds bounds { get { return Bounds.Around(transform, Vector3.zero, Vector3.one); } }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
        public override Bounds bounds { get { return Bounds.Around(transform, center, size); } }
    }

    public class Rigidbody : Component
    {
        public bool freezeRotation;
    }

    public class Light : Behaviour { }

    public class Mesh : Object { }

    public class MeshFilter : Component
    {
        public Mesh mesh;
    }

    public class Texture : Object { }

    public class Texture2D : Texture { }

    public class TextAsset : Object
    {
        public byte[] bytes = new byte[0];
        public string text { get { return System.Text.Encoding.UTF8.GetString(bytes); } }
    }

    /// <summary>A plain pinhole camera over Screen.width x Screen.height, looking along its forward axis.</summary>
    public class Camera : Behaviour
    {
        public float fieldOfView = 60;

        public static Camera main
        {
            get
            {
                return Scene.Live.Where(o => o.activeInHierarchy && o.tag == "MainCamera")
                            .Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
            }
        }

        float Focal { get { return Screen.height * 0.5f / (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad); } }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            var c = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            float f = Focal / c.z;
            return new Vector3(Screen.width * 0.5f + c.x * f, Screen.height * 0.5f + c.y * f, c.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float f = p.z / Focal;
            var c = new Vector3((p.x - Screen.width * 0.5f) * f, (p.y - Screen.height * 0.5f) * f, p.z);
            return transform.position + transform.rotation * c;
        }

        public Ray ScreenPointToRay(Vector3 p)
        {
            return new Ray(transform.position, ScreenToWorldPoint(new Vector3(p.x, p.y, 1)) - transform.position);
        }
    }

    public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

    [Serializable]
    public class AnimationEvent
    {
        public float time;
        public string functionName;
    }

    public class AnimationClip : Object
    {
        public float length = 1;
        public WrapMode wrapMode = WrapMode.Once;
        internal readonly List<AnimationEvent> events = new List<AnimationEvent>();
        public void AddEvent(AnimationEvent evt) { events.Add(evt); }
    }

    [Serializable]
    public class AnimationState
    {
        [SerializeField] internal AnimationClip m_Clip;
        [SerializeField] internal bool m_Playing;
        public string name;
        public float time;
        public float speed = 1;
        public int layer;
        public WrapMode wrapMode;
        public AnimationClip clip { get { return m_Clip; } }
        public float length { get { return m_Clip.length; } }
        public float normalizedTime { get { return time / length; } set { time = value * length; } }
        public bool enabled { get { return m_Playing; } set { m_Playing = value; } }
    }

    /// <summary>
    /// Plays clips by name: time moves by deltaTime*speed, the clip's events are sent as messages when passed,
    /// and a clip stops at either end (Once) or holds there (ClampForever). No curves are applied.
    /// </summary>
    public class Animation : Behaviour
    {
        [SerializeField] AnimationClip m_Clip;
        [SerializeField] List<AnimationState> m_States = new List<AnimationState>();
        public WrapMode wrapMode;

        public AnimationClip clip
        {
            get { return m_Clip; }
            set { m_Clip = value; if (value != null && this[value.name] == null) AddClip(value, value.name); }
        }
        public AnimationState this[string name] { get { return m_States.FirstOrDefault(s => s.name == name); } }
        public void AddClip(AnimationClip clip, string newName)
        {
            m_States.RemoveAll(s => s.name == newName);
            m_States.Add(new AnimationState { name = newName, m_Clip = clip, wrapMode = clip.wrapMode });
            if (m_Clip == null) m_Clip = clip;
        }
        public bool isPlaying { get { return m_States.Any(s => s.enabled); } }
        public bool IsPlaying(string name) { var s = this[name]; return s != null && s.enabled; }

        public bool Play() { return m_Clip != null && Play(m_Clip.name); }
        /// <summary>Plays with the state's current time and speed, stopping the other states of its layer.</summary>
        public bool Play(string animation)
        {
            var state = this[animation];
            if (state == null) return false;
            foreach (var s in m_States) if (s != state && s.layer == state.layer) Stop(s);
            state.enabled = true;
            return true;
        }
        static void Stop(AnimationState s) { s.enabled = false; s.time = 0; }
        public void Stop() { foreach (var s in m_States) Stop(s); }
        public void Rewind() { foreach (var s in m_States) s.time = 0; }

        internal void Advance(float deltaTime)
        {
            foreach (var s in m_States.ToArray())
            {
                if (!s.enabled || destroyed) continue;
                float from = s.time, to = from + deltaTime * s.speed;
                var mode = s.wrapMode == WrapMode.Default ? (wrapMode == WrapMode.Default ? WrapMode.Once : wrapMode) : s.wrapMode;
                bool ended = false;
                if (mode == WrapMode.Loop && s.length > 0) to = ((to % s.length) + s.length) % s.length;
                else if (to >= s.length || to <= 0) { to = Mathf.Clamp(to, 0, s.length); ended = mode != WrapMode.ClampForever; }
                s.time = to;
                foreach (var e in s.clip.events.ToArray())
                {
                    bool passed = s.speed >= 0 ? e.time > from && e.time <= to || from == 0 && e.time == 0 && s.speed > 0
                                               : e.time < from && e.time >= to;
                    // Events of a looping clip are never sent in this stub, unlike Unity, which
                    // sends them on each pass through the loop.
                    if (passed && s.speed != 0 && mode != WrapMode.Loop) gameObject.SendMessage(e.functionName);
                }
                if (ended && s.speed != 0) s.enabled = false;
            }
        }
    }
}
