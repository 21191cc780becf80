// Stand-in for the Unity engine (its serializer): Instantiate's field copy and the placeholder prefab fill.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// Which fields Unity would serialize: public or [SerializeField], not static, readonly or [NonSerialized], of a serializable type.
    static class Serialization
    {
        static readonly Dictionary<Type, FieldInfo[]> fields = new Dictionary<Type, FieldInfo[]>();

        internal static FieldInfo[] Fields(Type type)
        {
            if (!fields.TryGetValue(type, out FieldInfo[] result))
            {
                List<FieldInfo> list = new List<FieldInfo>();
                const BindingFlags flags = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
                for (Type s = type; s != null && s != typeof(Object) && s != typeof(object); s = s.BaseType)
                {
                    foreach (FieldInfo f in s.GetFields(flags))
                    {
                        if ((f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && !f.IsDefined(typeof(NonSerializedAttribute), false) && !f.IsInitOnly && Serializable(f.FieldType))
                        {
                            list.Add(f);
                        }
                    }
                }
                result = list.ToArray();
                fields[type] = result;
            }
            return result;
        }

        static bool Serializable(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t))
            {
                return true;
            }
            if (t.IsArray)
            {
                Type e = t.GetElementType();
                return t.GetArrayRank() == 1 && !e.IsArray && !IsList(e) && Serializable(e);
            }
            if (IsList(t))
            {
                Type e = t.GetGenericArguments()[0];
                return !e.IsArray && !IsList(e) && Serializable(e);
            }
            return t.IsDefined(typeof(SerializableAttribute), false) && !t.IsGenericType && !t.IsAbstract
                && t.Assembly != typeof(object).Assembly && !typeof(Delegate).IsAssignableFrom(t);
        }

        internal static bool IsList(Type t)
        {
            return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);
        }

        internal static void CopyFields(object from, object to, Dictionary<Object, Object> map, int depth)
        {
            foreach (FieldInfo f in Fields(from.GetType()))
            {
                f.SetValue(to, Copy(f.GetValue(from), map, depth));
            }
        }

        static object Copy(object v, Dictionary<Object, Object> map, int depth)
        {
            switch (v)
            {
                // A null field stays null in the clone. Unity instead gives a null field that
                // holds an array, list or serializable class a new empty value when it
                // instantiates.
                case null:
                    return null;
                case Object o:
                    return o.destroyed ? null : map.TryGetValue(o, out Object m) ? m : o;
                case string _:
                    return v;
                case Array a:
                    Array arr = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                    for (int i = 0; i < a.Length; i++)
                    {
                        arr.SetValue(Copy(a.GetValue(i), map, depth), i);
                    }
                    return arr;
                case IList list when IsList(v.GetType()):
                    IList copy = (IList)Activator.CreateInstance(v.GetType());
                    foreach (object item in list)
                    {
                        copy.Add(Copy(item, map, depth));
                    }
                    return copy;
            }
            Type t = v.GetType();
            if (t.IsValueType)
            {
                return v;
            }
            // Unity stops nesting serializable classes at a depth limit of 10. This copy returns
            // null for a nested object met at depth 7 or more, counting from 0 at the component's
            // own fields.
            if (depth >= 7)
            {
                return null;
            }
            object obj = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes) != null
                ? Activator.CreateInstance(t, true) : System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
            CopyFields(v, obj, map, depth + 1);
            return obj;
        }

        /// Copies a GameObject (or the object of a component) with its children and components; the clone is a scene object.
        internal static T Instantiate<T>(T original, Transform parent, bool world, Vector3 position, Quaternion rotation) where T : Object
        {
            if (original == null)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject src = original as GameObject ?? (original as Component)?.go;
            if (src == null)
            {
                Object asset = original.ShallowCopy();
                asset.destroyed = false;
                asset.name = original.name + "(Clone)";
                if (asset is Material mat)
                {
                    mat.values = new Dictionary<string, object>(mat.values);
                }
                return (T)asset;
            }
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject clone = CloneTree(src, map);
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                if (pair.Key is Component)
                {
                    CopyFields(pair.Key, pair.Value, map, 0);
                }
            }
            clone.name = src.name + "(Clone)";
            if (parent != null)
            {
                clone.transform.Attach(parent);
            }
            if (world)
            {
                clone.transform.localPosition = position;
                clone.transform.localRotation = rotation;
            }
            if (clone.activeInHierarchy)
            {
                Runtime.Activate(clone);
            }
            return (T)map[original];
        }

        static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
        {
            GameObject go = new GameObject(src.name, false);
            go.placeholder = src.placeholder;
            go.active = src.active;
            go.layer = src.layer;
            go.tag = src.tag;
            go.isStatic = src.isStatic;
            map[src] = go;
            map[src.transform] = go.transform;
            foreach (Component c in src.components)
            {
                if (!(c is Transform) && !c.destroyed)
                {
                    Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
                    copy.go = go;
                    go.components.Add(copy);
                    map[c] = copy;
                }
            }
            foreach (Transform child in src.transform.children)
            {
                if (!child.destroyed)
                {
                    CloneTree(child.go, map).transform.Attach(go.transform);
                }
            }
            return go;
        }
    }

    /// Blank stand-ins for engine assets and prefabs that are not in the repository.
    static class Placeholder
    {
        static readonly List<Type> chain = new List<Type>();

        internal static GameObject Prefab(string name)
        {
            GameObject go = new GameObject(name, true);
            go.placeholder = true;
            return go;
        }

        internal static Object Asset(Type type)
        {
            if (type == typeof(Material))
            {
                return new Material();
            }
            if (type == typeof(Sprite))
            {
                return new Sprite();
            }
            if (type == typeof(Texture2D) || type == typeof(Texture))
            {
                return new Texture2D(1, 1) { isAsset = true };
            }
            if (type == typeof(AudioClip))
            {
                return new AudioClip();
            }
            return null;
        }

        internal static bool CanAdd(Type t)
        {
            return typeof(Component).IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters;
        }

        internal static Component Get(GameObject go, Type t)
        {
            foreach (Component c in go.components)
            {
                if (t.IsInstanceOfType(c) && !c.destroyed)
                {
                    return c;
                }
            }
            // Unity's GetComponent never adds a component. Here a placeholder object that lacks
            // the requested component type gets a new one added and returned, as long as that type
            // can be added.
            return go.placeholder && CanAdd(t) ? go.AddComponent(t) : null;
        }

        /// Fills the empty inspector reference fields of a new component on a placeholder object with blank children.
        internal static void Fill(Component c)
        {
            chain.Add(c.GetType());
            try
            {
                foreach (FieldInfo f in Serialization.Fields(c.GetType()))
                {
                    Type ft = f.FieldType;
                    if (f.GetValue(c) != null)
                    {
                        continue;
                    }
                    if (ft.IsArray || Serialization.IsList(ft))
                    {
                        // Unity gives a serialized array or list that has no items an empty one.
                        f.SetValue(c, ft.IsArray ? Array.CreateInstance(ft.GetElementType(), 0) : Activator.CreateInstance(ft));
                        continue;
                    }
                    if (f.IsDefined(typeof(HideInInspector), false))
                    {
                        continue;
                    }
                    if (ft == typeof(AnimationCurve))
                    {
                        f.SetValue(c, new AnimationCurve());
                        continue;
                    }
                    if (!typeof(Object).IsAssignableFrom(ft) || chain.Exists(t => ft.IsAssignableFrom(t)))
                    {
                        continue;
                    }
                    // Unity leaves an unassigned asset field null. Here a Material, Sprite,
                    // Texture or AudioClip field gets a new blank asset named after the field.
                    Object asset = Asset(ft);
                    if (asset != null)
                    {
                        asset.name = f.Name;
                        f.SetValue(c, asset);
                        continue;
                    }
                    if (ft != typeof(GameObject) && !CanAdd(ft))
                    {
                        continue;
                    }
                    // Unity leaves an unassigned GameObject or component field null. Here the
                    // field gets a new blank placeholder child object named after the field, or a
                    // component added to that child.
                    GameObject child = new GameObject(f.Name, c.go.isAsset);
                    child.placeholder = true;
                    child.transform.Attach(c.transform);
                    f.SetValue(c, ft == typeof(GameObject) ? child : child.AddComponent(ft));
                }
            }
            finally
            {
                chain.RemoveAt(chain.Count - 1);
            }
        }
    }
}
