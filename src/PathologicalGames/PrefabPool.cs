using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
    /// <summary>
    /// Options and despawned instances of one prefab in a SpawnPool. The preload, limit and cull
    /// options are kept but not acted on.
    /// </summary>
    public class PrefabPool
    {
        public Transform prefab;

        public int preloadAmount;

        public bool limitInstances;

        public bool limitFIFO;

        public bool cullDespawned;

        public int cullDelay;

        public int cullAbove;

        public int cullMaxPerPass;

        public bool _logMessages;

        /// <summary>
        /// Inactive instances that Spawn hands out again.
        /// </summary>
        internal readonly Stack<Transform> despawned = new Stack<Transform>();

        public PrefabPool(Transform prefab)
        {
            this.prefab = prefab;
        }
    }
}
