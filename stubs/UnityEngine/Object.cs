// Stand-in for the Unity engine (UnityEngine.Object): names, Instantiate, Destroy and Unity's destroyed-equals-null rule.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        string m_Name = "";
        internal bool destroyed;
        internal bool isAsset;

        public string name
        {
            get { return this is Component c && c.gameObject is not null ? c.gameObject.name : m_Name; }
            set { if (this is Component c && c.gameObject is not null) c.gameObject.name = value; else m_Name = value; }
        }

        public static bool operator ==(Object a, Object b)
        {
            bool an = a is null || a.destroyed;
            bool bn = b is null || b.destroyed;
            if (an || bn)
            {
                return an && bn;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object o)
        {
            return o != null;
        }

        /// <summary>
        /// Unity's Equals compares with the same destroyed-equals-null rule as ==, so a destroyed
        /// object equals null. Here Equals compares references only, so
        /// destroyedObject.Equals(null) is false.
        /// </summary>
        public override bool Equals(object other)
        {
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        internal Object ShallowCopy()
        {
            return (Object)MemberwiseClone();
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return Serialization.Instantiate(original, null, false, default, default);
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return Serialization.Instantiate(original, parent, false, default, default);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return Serialization.Instantiate(original, null, true, position, rotation);
        }

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            if (obj != null)
            {
                Runtime.destroyQueue.Add((obj, Runtime.time + t));
            }
        }

        public static void DestroyImmediate(Object obj)
        {
            if (obj != null)
            {
                Runtime.DestroyNow(obj);
            }
        }

        /// <summary>The first object of type T on an active scene object, or null.</summary>
        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject go in Runtime.objects)
            {
                if (!go.destroyed && go.activeInHierarchy)
                {
                    if (go is T g)
                    {
                        return g;
                    }
                    foreach (Component c in go.components)
                    {
                        if (c is T t && !c.destroyed)
                        {
                            return t;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Unity warns when the target is not a root object and does not keep it. Here a child gets
        /// no warning and its flag is set. LoadScene only checks roots, so that child is still
        /// destroyed along with its root.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target is Component c ? c.gameObject : target as GameObject;
            if (go != null)
            {
                go.keepOnLoad = true;
            }
        }
    }
}
