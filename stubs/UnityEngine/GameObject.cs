// Stand-in for the Unity engine (UnityEngine.GameObject): components, activity, tags and Find.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keepOnLoad;
        internal bool placeholder;
        internal bool active = true;
        RectTransform m_Transform;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name) : this(name, false)
        {
        }

        internal GameObject(string name, bool asset)
        {
            this.name = name;
            isAsset = asset;
            m_Transform = new RectTransform();
            m_Transform.go = this;
            components.Add(m_Transform);
            if (!asset)
            {
                Runtime.objects.Add(this);
            }
        }

        public Transform transform => m_Transform;

        public GameObject gameObject => this;

        public int layer { get; set; }

        public bool isStatic { get; set; }

        public string tag { get; set; } = "Untagged";

        public bool activeSelf => active;

        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = m_Transform; t != null; t = t.parent)
                {
                    if (!t.go.active)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        public void SetActive(bool value)
        {
            if (active == value)
            {
                return;
            }
            active = value;
            // Deactivating calls nothing in this stub, while Unity runs OnDisable on the object's
            // active behaviours and on those of its children.
            if (value && activeInHierarchy)
            {
                Runtime.Activate(this);
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        internal Component AddComponent(System.Type type)
        {
            if (typeof(Transform).IsAssignableFrom(type))
            {
                return m_Transform;
            }
            Component c = (Component)System.Activator.CreateInstance(type, true);
            c.go = this;
            components.Add(c);
            if (placeholder)
            {
                Placeholder.Fill(c);
            }
            if (!isAsset && activeInHierarchy)
            {
                Runtime.Wake(c);
            }
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T t && !c.destroyed)
                {
                    return t;
                }
            }
            // On a placeholder object, a missing component of a kind that Placeholder.CanAdd
            // accepts is added when asked for, so this never returns null for that kind, while
            // Unity's GetComponent never adds anything.
            if (placeholder && Placeholder.CanAdd(typeof(T)))
            {
                return (T)(object)AddComponent(typeof(T));
            }
            return default;
        }

        public T[] GetComponentsInChildren<T>()
        {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> list = new List<T>();
            Collect(this, includeInactive, list);
            return list.ToArray();
        }

        static void Collect<T>(GameObject go, bool includeInactive, List<T> list)
        {
            if (go.destroyed || (!includeInactive && !go.activeInHierarchy))
            {
                return;
            }
            foreach (Component c in go.components)
            {
                if (c is T t && !c.destroyed)
                {
                    list.Add(t);
                }
            }
            foreach (Transform child in go.m_Transform.children)
            {
                Collect(child.go, includeInactive, list);
            }
        }

        public static GameObject Find(string name)
        {
            // A trailing '/' is ignored: "Root/Child/" finds Child.
            string[] parts = name.TrimEnd('/').Split('/');
            bool rooted = name.StartsWith("/");
            foreach (GameObject go in Runtime.objects)
            {
                if (go.destroyed || !go.activeInHierarchy || go.name != parts[parts.Length - 1])
                {
                    continue;
                }
                Transform t = go.m_Transform;
                int i = parts.Length - 2;
                for (; i >= 0 && parts[i].Length > 0; i--)
                {
                    t = t.parent;
                    if (t == null || t.name != parts[i])
                    {
                        break;
                    }
                }
                if (i < 0 || (parts[i].Length == 0 && (!rooted || t.parent == null)))
                {
                    return go;
                }
            }
            return null;
        }
    }
}
