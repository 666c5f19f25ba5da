// Stand-in for the Unity engine (not Unity itself): what Unity's serializer does for AddComponent and Instantiate.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    internal static class Serialization
    {
        const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        /// <summary>Fields Unity serializes: public or [SerializeField], not static, not [NonSerialized].</summary>
        internal static IEnumerable<FieldInfo> Serialized(Type type)
        {
            for (var t = type; t != null && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(Fields))
                    if ((f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && (f.Attributes & FieldAttributes.NotSerialized) == 0 && !f.IsInitOnly
                        && !typeof(Delegate).IsAssignableFrom(f.FieldType))
                        yield return f;
        }

        static bool IsSerializableClass(Type t)
        {
            return t.IsClass && !typeof(Object).IsAssignableFrom(t) && t != typeof(string)
                   && t.IsDefined(typeof(SerializableAttribute), false) && !t.IsAbstract;
        }

        static bool IsList(Type t) { return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>); }

        static object New(Type t)
        {
            return t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                ? Activator.CreateInstance(t, true) : RuntimeHelpers.GetUninitializedObject(t);
        }

        /// <summary>Fills null serialized fields of [Serializable] class, array or List type with empty instances.</summary>
        internal static void FillEmpty(object target, int depth)
        {
            if (depth > 7) return;
            foreach (var f in Serialized(target.GetType()))
            {
                var t = f.FieldType;
                var value = f.GetValue(target);
                if (value == null)
                {
                    if (t.IsArray) value = Array.CreateInstance(t.GetElementType(), 0);
                    else if (IsList(t) || IsSerializableClass(t)) value = New(t);
                    if (value != null) f.SetValue(target, value);
                }
                if (value != null && IsSerializableClass(t)) FillEmpty(value, depth + 1);
            }
        }

        /// <summary>Copies a serialized value: engine objects are remapped into the copy, serializable classes deeply.</summary>
        internal static object Copy(object value, Dictionary<Object, Object> map, int depth)
        {
            if (value == null) return null;
            if (value is Object o) { Object mapped; return map.TryGetValue(o, out mapped) ? mapped : o; }
            var t = value.GetType();
            if (t.IsArray)
            {
                var src = (Array)value;
                var dst = Array.CreateInstance(t.GetElementType(), src.Length);
                for (int i = 0; i < src.Length; i++) dst.SetValue(Copy(src.GetValue(i), map, depth + 1), i);
                return dst;
            }
            if (IsList(t))
            {
                var dst = (IList)Activator.CreateInstance(t);
                foreach (var item in (IList)value) dst.Add(Copy(item, map, depth + 1));
                return dst;
            }
            if (IsSerializableClass(t) && depth < 8)
            {
                var dst = New(t);
                CopyFields(value, dst, map, depth + 1);
                return dst;
            }
            // A reference-type value that is not an engine object, array, List or [Serializable]
            // class comes out null, and CopyFields writes that null into the copy. Unity leaves
            // such fields of a clone as the new object's constructor set them, since it does not
            // serialize them.
            return t.IsClass && t != typeof(string) ? null : value;
        }

        internal static void CopyFields(object src, object dst, Dictionary<Object, Object> map, int depth)
        {
            foreach (var f in Serialized(src.GetType()))
                f.SetValue(dst, Copy(f.GetValue(src), map, depth));
        }
    }

    internal static class Cloner
    {
        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
            var root = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>();
            var copies = new List<(Component, Component)>();
            var copyRoot = CopyHierarchy(root, null, map, copies);
            copyRoot.name = root.name + "(Clone)";
            foreach (var pair in copies) Serialization.CopyFields(pair.Item1, pair.Item2, map, 0);
            if (position.HasValue) copyRoot.transform.position = position.Value;
            if (rotation.HasValue) copyRoot.transform.rotation = rotation.Value;
            if (!copyRoot.isAsset && !Scene.loading)
                foreach (var t in copyRoot.transform.CollectChildren<Transform>(false)) Scene.AwakeAll(t.gameObject);
            return map[original];
        }

        static GameObject CopyHierarchy(GameObject src, Transform parent, Dictionary<Object, Object> map, List<(Component, Component)> copies)
        {
            var dst = new GameObject(src.name) { tag = src.tag, layer = src.layer };
            dst.activeSelf = src.activeSelf;
            map[src] = dst;
            map[src.transform] = dst.transform;
            copies.Add((src.transform, dst.transform));
            if (parent != null) dst.transform.AttachTo(parent);
            foreach (var c in src.components.Skip(1))
            {
                var copy = dst.AddComponentInternal(c.GetType(), false);
                map[c] = copy;
                copies.Add((c, copy));
            }
            foreach (var child in src.transform.children) CopyHierarchy(child.gameObject, dst.transform, map, copies);
            return dst;
        }
    }
}
