using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
    /// <summary>
    /// A pool of prefab instances, registered in PoolManager.Pools under its GameObject's name.
    /// Spawn reuses a despawned instance before it makes a new one; Despawn deactivates the
    /// instance and keeps it under the pool.
    /// </summary>
    public class SpawnPool : MonoBehaviour
    {
        public PrefabsDict prefabs = new PrefabsDict();

        public List<PrefabPool> _perPrefabPoolOptions = new List<PrefabPool>();

        private readonly Dictionary<string, PrefabPool> prefabPools = new Dictionary<string, PrefabPool>();

        /// <summary>
        /// Each instance out of the pool, with the PrefabPool it came from.
        /// </summary>
        private readonly Dictionary<Transform, PrefabPool> spawned = new Dictionary<Transform, PrefabPool>();

        private void Awake()
        {
            PoolManager.Pools[gameObject.name] = this;
        }

        /// <summary>
        /// Adds the prefab under its name; Spawn then takes that name.
        /// </summary>
        public void CreatePrefabPool(PrefabPool prefabPool)
        {
            prefabs.Add(prefabPool.prefab.name, prefabPool.prefab);
            prefabPools.Add(prefabPool.prefab.name, prefabPool);
        }

        public Transform Spawn(string prefabName)
        {
            PrefabPool prefabPool = prefabPools[prefabName];
            Transform instance;
            if (prefabPool.despawned.Count > 0)
            {
                instance = prefabPool.despawned.Pop();
                instance.gameObject.SetActive(true);
            }
            else
            {
                instance = InstanceHandler.InstantiatePrefab(prefabPool.prefab.gameObject, Vector3.zero, Quaternion.Euler(Vector3.zero)).transform;
                instance.SetParent(transform, false);
            }
            spawned.Add(instance, prefabPool);
            return instance;
        }

        public void Despawn(Transform instance)
        {
            PrefabPool prefabPool;
            if (!spawned.TryGetValue(instance, out prefabPool))
            {
                Debug.Log("Despawn: " + instance.name + " is not spawned by pool " + gameObject.name);
                return;
            }
            spawned.Remove(instance);
            instance.gameObject.SetActive(false);
            instance.SetParent(transform, false);
            prefabPool.despawned.Push(instance);
        }
    }
}
