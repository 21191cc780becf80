// Stand-in for the Unity engine (UnityEngine.Camera, Renderer, Collider, Rigidbody, Animator, ParticleSystem, AudioSource, CanvasGroup): built-in components that hold their state.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Camera : Behaviour
    {
        [SerializeField] float m_FieldOfView = 60f;

        public float fieldOfView
        {
            get { return m_FieldOfView; }
            set { m_FieldOfView = value; }
        }
    }

    public sealed class CanvasGroup : Behaviour
    {
        [SerializeField] float m_Alpha = 1f;

        public float alpha
        {
            get { return m_Alpha; }
            set { m_Alpha = value; }
        }
    }

    public class Renderer : Component
    {
        [SerializeField] Material m_Material;
        [SerializeField] int m_SortingOrder;

        /// <summary>The renderer's material; a blank one is made on first use if none was set.</summary>
        public Material material
        {
            // In this stub the getter returns the stored material itself, so changes reach
            // everything else that holds it, while Unity gives each renderer its own copy on first
            // access.
            get { return m_Material ??= new Material { name = "Default-Material" }; }
            set { m_Material = value; }
        }

        public int sortingOrder
        {
            get { return m_SortingOrder; }
            set { m_SortingOrder = value; }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SkinnedMeshRenderer : Renderer
    {
    }

    public class Collider : Component
    {
        [SerializeField] bool m_Enabled = true;

        public bool enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }
    }

    public class BoxCollider : Collider
    {
    }

    public class Rigidbody : Component
    {
        [SerializeField] bool m_IsKinematic;

        public bool isKinematic
        {
            get { return m_IsKinematic; }
            set { m_IsKinematic = value; }
        }

        /// <summary>
        /// This is empty in the stub, while Unity puts the body to sleep until something wakes it.
        /// </summary>
        public void Sleep()
        {
        }
    }

    public class Animator : Behaviour
    {
        [SerializeField] float m_Speed = 1f;
        internal readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public float speed
        {
            get { return m_Speed; }
            set { m_Speed = value; }
        }

        public void SetBool(string name, bool value)
        {
            // This only records the value in the stub, while Unity passes it to the controller's
            // state machine.
            bools[name] = value;
        }
    }

    public sealed class ParticleSystem : Component
    {
        public MainModule main => new MainModule();

        /// <summary>Main module; its multipliers are 0 (no particle assets in the repository).</summary>
        public struct MainModule
        {
            public float startDelayMultiplier => 0f;

            public float startLifetimeMultiplier => 0f;
        }
    }

    public sealed class AudioSource : Behaviour
    {
        [SerializeField] AudioClip m_Clip;
        [SerializeField] float m_Volume = 1f;
        [SerializeField] bool m_Loop;
        bool playing;
        double endTime;

        public AudioClip clip
        {
            get { return m_Clip; }
            set { m_Clip = value; }
        }

        public float volume
        {
            get { return m_Volume; }
            // The value is stored as given in this stub, while Unity clamps volume to the range 0
            // to 1.
            set { m_Volume = value; }
        }

        public bool loop
        {
            get { return m_Loop; }
            set { m_Loop = value; }
        }

        /// <summary>True after Play until Stop, or (not looping) until the clip's length has passed in unscaled time.</summary>
        public bool isPlaying => playing && (m_Loop || Runtime.realtime <= endTime + Runtime.Eps);

        public void Play()
        {
            PlayDelayed(0f);
        }

        public void PlayDelayed(float delay)
        {
            playing = true;
            endTime = Runtime.realtime + delay + (m_Clip == null ? 0f : m_Clip.length);
        }

        public void Stop()
        {
            playing = false;
        }
    }
}
