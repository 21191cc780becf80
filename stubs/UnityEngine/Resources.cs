// Stand-in for the Unity engine (UnityEngine.Resources): text assets from a Resources folder, blank placeholders for the rest.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<(string, Type), Object> cache = new Dictionary<(string, Type), Object>();

        static string Root => Path.Combine(AppContext.BaseDirectory, "Resources");

        public static T Load<T>(string path) where T : Object
        {
            return Load(path, typeof(T)) as T;
        }

        /// <summary>
        /// Unity's untyped Load returns an asset of any type. This one looks only for a text file,
        /// so a prefab or art path gives null.
        /// </summary>
        public static Object Load(string path)
        {
            return LoadText(path);
        }

        /// <summary>
        /// Unity unloads assets that nothing references. Here nothing is unloaded: the returned
        /// operation does no work, and the cache keeps every object loaded so far.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets()
        {
            return new AsyncOperation();
        }

        internal static void Clear()
        {
            cache.Clear();
        }

        static Object Load(string path, Type type)
        {
            if (type == typeof(TextAsset) || type == typeof(Object))
            {
                return LoadText(path);
            }
            if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                GameObject prefab = (GameObject)Cached(path, typeof(GameObject), () => Placeholder.Prefab(path.Substring(path.LastIndexOf('/') + 1)));
                return type == typeof(GameObject) ? prefab : Placeholder.Get(prefab, type);
            }
            Object art = Placeholder.Asset(type);
            if (art == null)
            {
                return null;
            }
            return Cached(path, type, () =>
            {
                art.name = path;
                return art;
            });
        }

        static Object LoadText(string path)
        {
            return Cached(path, typeof(TextAsset), () =>
            {
                string file = Path.Combine(Root, path);
                string dir = Path.GetDirectoryName(file);
                if (!Directory.Exists(dir))
                {
                    return null;
                }
                string name = Path.GetFileName(file);
                string[] files = Array.FindAll(Directory.GetFiles(dir, name + ".*"), f => Path.GetFileNameWithoutExtension(f) == name);
                if (files.Length == 0)
                {
                    return null;
                }
                Array.Sort(files, StringComparer.Ordinal);
                return new TextAsset(File.ReadAllText(files[0])) { name = name };
            });
        }

        static Object Cached(string path, Type type, Func<Object> make)
        {
            if (!cache.TryGetValue((path, type), out Object o) || o == null)
            {
                o = make();
                if (o != null)
                {
                    cache[(path, type)] = o;
                }
            }
            return o;
        }
    }
}
