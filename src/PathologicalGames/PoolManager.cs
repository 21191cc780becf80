using UnityEngine;

namespace PathologicalGames
{
    /// <summary>
    /// Contains GameObject pools composed of SpawnPool classes that store
    /// prefabs. Key is the name of the pool and will match the name of the
    /// root game object managing the pool.
    /// </summary>
    public static class PoolManager
    {
        /// <summary>
        /// One shared dictionary of pools for the whole app. The reference is readonly, but its
        /// contents can change.
        /// </summary>
        public static readonly SpawnPoolsDict Pools = new SpawnPoolsDict();
    }

    /// <summary>
    /// Handles whether to use an alternate instantiator/destructor when instantiating and
    /// destroying game objects.
    /// </summary>
    public static class InstanceHandler
    {
        /// <summary>
        /// Instantiate delegate method.  See InstanceHandler.
        /// </summary>
        public delegate GameObject InstantiateDelegate(GameObject prefab, Vector3 pos, Quaternion rot);

        /// <summary>
        /// Destroy delegate method.  See InstanceHandler.
        /// </summary>
        public delegate void DestroyDelegate(GameObject instance);

        // Instance wrappers. If no third-party wants to target alternate instantiate/destroy
        // methods, they will be null.
        public static InstantiateDelegate InstantiateDelegates;
        public static DestroyDelegate DestroyDelegates;

        internal static GameObject InstantiatePrefab(GameObject prefab, Vector3 pos, Quaternion rot)
        {
            // If several handlers are attached, only the last one's returned instance is used.
            if (InstantiateDelegates != null)
                return InstantiateDelegates(prefab, pos, rot);

            return UnityEngine.Object.Instantiate(prefab, pos, rot) as GameObject;
        }

        internal static void DestroyInstance(GameObject instance)
        {
            // When set, the delegate replaces Destroy entirely, so it must remove or recycle the
            // instance itself.
            if (DestroyDelegates != null)
                DestroyDelegates(instance);
            else
                UnityEngine.Object.Destroy(instance);
        }
    }

}
