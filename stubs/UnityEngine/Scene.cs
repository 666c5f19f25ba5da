// Stand-in for the Unity engine (not Unity itself): the scene, the life cycle and the frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class Scene
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly Dictionary<string, Action> levels = new Dictionary<string, Action>();
        internal static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        internal static bool loading;
        internal static int buildingAssets;
        internal static GameObject hovered, lastHovered, pressed;

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        internal static IEnumerable<GameObject> Live { get { return objects.Where(o => !o.isAsset && !o.destroyed).ToArray(); } }

        static MethodInfo Find(Type type, string name)
        {
            MethodInfo m;
            if (methods.TryGetValue((type, name), out m)) return m;
            for (var t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                     .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
            methods[(type, name)] = m;
            return m;
        }

        /// <summary>Calls a message on a behaviour by name, public or not; an IEnumerator result runs as a coroutine.</summary>
        internal static void Invoke(MonoBehaviour mb, string name, object arg)
        {
            var m = Find(mb.GetType(), name);
            if (m == null) return;
            object result;
            try
            {
                result = m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { arg });
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
            if (result is IEnumerator routine) mb.StartCoroutine(routine);
        }

        internal static void Awake(Component c)
        {
            var mb = c as MonoBehaviour;
            if (mb == null || mb.awoken || c.destroyed) return;
            mb.awoken = true;
            Invoke(mb, "Awake", null);
        }

        internal static void AwakeAll(GameObject go)
        {
            foreach (var c in go.components.ToArray()) Awake(c);
        }

        internal static Type ConcreteFor(Type abstractType)
        {
            if (abstractType == typeof(Renderer)) return typeof(MeshRenderer);
            if (abstractType == typeof(Collider)) return typeof(BoxCollider);
            throw new ArgumentException("No concrete component for " + abstractType);
        }

        internal static void LoadLevel(string name)
        {
            Action builder;
            if (!levels.TryGetValue(name, out builder))
            {
                Debug.Log("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            foreach (var go in Live.Where(o => o.transform.parent == null)) DestroyNow(go);
            pendingDestroy.Clear();
            coroutines.Clear();
            hovered = lastHovered = pressed = null;
            Application.loadedLevelName = name;
            var before = new HashSet<GameObject>(objects);
            loading = true;
            try { builder(); }
            finally { loading = false; }
            foreach (var go in objects.Where(o => !before.Contains(o) && !o.isAsset).ToArray())
                if (go.activeInHierarchy) AwakeAll(go);
        }

        /// <summary>
        /// No OnDestroy or OnDisable is sent to the behaviours removed here, unlike Unity.
        /// </summary>
        internal static void DestroyNow(Object obj)
        {
            if (!obj) return;
            var go = obj as GameObject;
            if (go != null)
            {
                foreach (var child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
                foreach (var c in go.components) c.destroyed = true;
                go.destroyed = true;
                go.transform.DetachFromParent();
                objects.Remove(go);
            }
            else if (obj is Component c)
            {
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
            else obj.destroyed = true;
        }

        static IEnumerable<MonoBehaviour> Running()
        {
            return Live.Where(o => o.activeInHierarchy)
                       .SelectMany(o => o.components.OfType<MonoBehaviour>())
                       .Where(b => b.enabled && !b.destroyed).ToArray();
        }

        /// <summary>
        /// No FixedUpdate is called in this loop, unlike Unity.
        /// </summary>
        internal static void Step()
        {
            foreach (var b in Running().Where(b => !b.started))
            {
                if (b.destroyed || !b.enabled) continue;
                b.started = true;
                Invoke(b, "Start", null);
            }
            Mouse();
            foreach (var b in Running()) if (b.started && b.enabled && !b.destroyed) Invoke(b, "Update", null);
            foreach (var co in coroutines.ToArray())
            {
                if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy || !co.routine.MoveNext())
                    coroutines.Remove(co);
            }
            foreach (var anim in Live.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<Animation>()).ToArray())
                anim.Advance(Time.deltaTime);
            foreach (var b in Running()) if (b.started && b.enabled && !b.destroyed) Invoke(b, "LateUpdate", null);
            // Triggers run after LateUpdate here, whereas Unity sends trigger messages from its
            // physics step, before Update.
            Triggers();
            foreach (var obj in pendingDestroy.ToArray()) DestroyNow(obj);
            pendingDestroy.Clear();
        }

        static bool Receives(GameObject go)
        {
            return go && go.activeInHierarchy && go.collider != null && go.collider.enabled;
        }

        /// <summary>
        /// The hovered object comes from the hovered field rather than from a raycast at the mouse
        /// position as in Unity, and OnMouseUpAsButton is never sent.
        /// </summary>
        static void Mouse()
        {
            var target = Receives(hovered) ? hovered : null;
            if (target != lastHovered)
            {
                if (lastHovered) lastHovered.SendMessage("OnMouseExit");
                if (target) target.SendMessage("OnMouseEnter");
                lastHovered = target;
            }
            if (target) target.SendMessage("OnMouseOver");
            if (target && Input.GetMouseButtonDown(0))
            {
                pressed = target;
                target.SendMessage("OnMouseDown");
            }
            else if (pressed && Input.GetMouseButton(0)) pressed.SendMessage("OnMouseDrag");
            if (Input.GetMouseButtonUp(0) && pressed)
            {
                var p = pressed;
                pressed = null;
                p.SendMessage("OnMouseUp");
            }
        }

        /// <summary>
        /// Only OnTriggerEnter is sent here. A pair that stops overlapping just drops out of
        /// touching without the OnTriggerStay and OnTriggerExit that Unity sends, and layers are
        /// not checked against Unity's layer collision matrix.
        /// </summary>
        static void Triggers()
        {
            var colliders = Live.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<Collider>()).Where(c => c.enabled).ToArray();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Length; i++)
                for (int j = i + 1; j < colliders.Length; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    if (!(a.isTrigger || b.isTrigger)) continue;
                    if (a.rigidbody == null && b.rigidbody == null) continue;
                    if (!a.bounds.Intersects(b.bounds)) continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b))) continue;
                    a.gameObject.SendMessage("OnTriggerEnter", b);
                    b.gameObject.SendMessage("OnTriggerEnter", a);
                }
            touching.Clear();
            touching.UnionWith(now);
        }
    }
}
