// Stand-in for the Unity engine (UnityEngine.Component, UnityEngine.Behaviour): the parts attached to a GameObject.
namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject go;

        public GameObject gameObject => go;

        public Transform transform => go.transform;

        public string tag
        {
            get { return go.tag; }
            set { go.tag = value; }
        }

        public T GetComponent<T>()
        {
            return go.GetComponent<T>();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return go.GetComponentsInChildren<T>();
        }
    }

    public class Behaviour : Component
    {
        [SerializeField] bool m_Enabled = true;

        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                // Turning a behaviour off calls nothing in this stub, while Unity runs its
                // OnDisable.
                if (m_Enabled == value)
                {
                    return;
                }
                m_Enabled = value;
                if (value && this is MonoBehaviour mb && !go.isAsset && go.activeInHierarchy)
                {
                    Runtime.Wake(mb);
                }
            }
        }
    }
}
