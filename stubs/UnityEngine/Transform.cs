// Stand-in for the Unity engine (UnityEngine.Transform, UnityEngine.RectTransform): hierarchy and local/world placement.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Keeps a parent/child tree and builds world placement by composing local values up the parent
    /// chain; RectTransform only stores its size and anchors.
    /// </summary>
    public class Transform : Component
    {
        [SerializeField] Vector3 m_LocalPosition;
        [SerializeField] Quaternion m_LocalRotation = Quaternion.identity;
        [SerializeField] Vector3 m_LocalScale = Vector3.one;
        Transform m_Parent;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition
        {
            get { return m_LocalPosition; }
            set { m_LocalPosition = value; }
        }

        public Quaternion localRotation
        {
            get { return m_LocalRotation; }
            set { m_LocalRotation = value; }
        }

        public Vector3 localScale
        {
            get { return m_LocalScale; }
            set { m_LocalScale = value; }
        }

        public Vector3 localEulerAngles
        {
            get { return m_LocalRotation.eulerAngles; }
            set { m_LocalRotation = Quaternion.Euler(value); }
        }

        /// <summary>World position: parent position + parent rotation * (parent scale ⊙ local position).</summary>
        public Vector3 position
        {
            // Position can only be read in this stub, unlike Unity, where assigning
            // Transform.position moves the object.
            get
            {
                return m_Parent == null ? m_LocalPosition
                    : m_Parent.position + Quaternion.Rotate(m_Parent.rotation, Vector3.Scale(m_Parent.lossyScale, m_LocalPosition));
            }
        }

        /// <summary>
        /// Internal and read-only here, whereas Unity exposes rotation and lossyScale publicly and
        /// lets rotation be set.
        /// </summary>
        internal Quaternion rotation => m_Parent == null ? m_LocalRotation : Quaternion.Mul(m_Parent.rotation, m_LocalRotation);

        internal Vector3 lossyScale => m_Parent == null ? m_LocalScale : Vector3.Scale(m_Parent.lossyScale, m_LocalScale);

        public Transform parent
        {
            get { return m_Parent; }
            set { SetParent(value, true); }
        }

        public int childCount => children.Count;

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void SetParent(Transform parent)
        {
            SetParent(parent, true);
        }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (parent == m_Parent)
            {
                return;
            }
            Vector3 pos = position;
            Quaternion rot = rotation;
            Vector3 scale = lossyScale;
            bool wasActive = go.activeInHierarchy;
            m_Parent?.children.Remove(this);
            m_Parent = parent;
            parent?.children.Add(this);
            if (worldPositionStays)
            {
                if (parent == null)
                {
                    m_LocalPosition = pos;
                    m_LocalRotation = rot;
                    m_LocalScale = scale;
                }
                else
                {
                    Quaternion inv = Quaternion.Inverse(parent.rotation);
                    Vector3 ps = parent.lossyScale;
                    m_LocalPosition = Vector3.Unscale(Quaternion.Rotate(inv, pos - parent.position), ps);
                    m_LocalRotation = Quaternion.Mul(inv, rot);
                    m_LocalScale = Vector3.Unscale(scale, ps);
                }
            }
            if (!wasActive && go.activeInHierarchy)
            {
                Runtime.Activate(go);
            }
        }

        /// Sets the parent keeping local values, without any activation (used by Instantiate).
        internal void Attach(Transform parent)
        {
            m_Parent = parent;
            parent.children.Add(this);
        }

        /// Detaches without any activation (used when destroying).
        internal void Detach()
        {
            m_Parent?.children.Remove(this);
            m_Parent = null;
        }
    }

    public sealed class RectTransform : Transform
    {
        [SerializeField] Vector2 m_SizeDelta = new Vector2(100, 100);
        [SerializeField] Vector2 m_AnchorMin = new Vector2(0.5f, 0.5f);
        [SerializeField] Vector2 m_AnchorMax = new Vector2(0.5f, 0.5f);

        /// <summary>Anchored position, kept as the local position (anchors at the pivot).</summary>
        public Vector2 anchoredPosition
        {
            // This is always the local position here, whatever the anchors are; in Unity it is
            // measured from the anchor reference point instead.
            get { return localPosition; }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }

        public Vector3 anchoredPosition3D
        {
            get { return localPosition; }
            set { localPosition = value; }
        }

        public Vector2 sizeDelta
        {
            get { return m_SizeDelta; }
            set { m_SizeDelta = value; }
        }

        public Vector2 anchorMin
        {
            get { return m_AnchorMin; }
            set { m_AnchorMin = value; }
        }

        public Vector2 anchorMax
        {
            get { return m_AnchorMax; }
            set { m_AnchorMax = value; }
        }
    }
}
