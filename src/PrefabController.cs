/*
 * Wraps the PoolManager pool named "Prefabs". It creates a per-prefab pool the first time a
 * resource path is requested, then spawns and despawns instances from it. Pools are keyed by the
 * last path segment, so paths that end in the same name share one pool.
 */
using PathologicalGames;
using System;
using UnityEngine;

public class PrefabController : AbsSingleBase<PrefabController>
{
	private static PrefabController PREFAB_CONTROLLER;

	private static SpawnPool spawnPool;

	/// <summary>
	/// The pool is looked up when the singleton is constructed, so "Prefabs" must already be
	/// registered with PoolManager by then.
	/// </summary>
	public PrefabController()
	{
		PrefabController.spawnPool = PoolManager.Pools["Prefabs"];
	}

	/// <summary>
	/// Registers a pool without spawning. Unlike GetPrefab, it leaves instance limits off and culls
	/// one despawned instance per pass.
	/// </summary>
	public void PreloadPrefab(string path, bool limitFIFO = false)
	{
		string[] pathSegments = path.Split(new char[]
		{
			'/'
		});
		string prefabName = pathSegments[pathSegments.Length - 1];
		if (!PrefabController.spawnPool.prefabs.ContainsKey(prefabName))
		{
			Transform prefab = ResourcesManage.Load<Transform>(path);
			if (prefab == null)
			{
				Debug.Log("资源找不到！！！！");
				return;
			}
			PrefabPool prefabPool = new PrefabPool(prefab);
			prefabPool.preloadAmount = 0;
			prefabPool.limitInstances = false;
			prefabPool.limitFIFO = limitFIFO;
			// With cullAbove and cullDelay at zero, despawned instances are culled rather than
			// kept for reuse.
			prefabPool.cullDespawned = true;
			prefabPool.cullDelay = 0;
			prefabPool.cullAbove = 0;
			prefabPool.cullMaxPerPass = 1;
			prefabPool._logMessages = false;
			PrefabController.spawnPool._perPrefabPoolOptions.Add(prefabPool);
			PrefabController.spawnPool.CreatePrefabPool(prefabPool);
		}
	}

	public Transform GetPrefab(string path, bool limitFIFO = false)
	{
		string[] pathSegments = path.Split(new char[]
		{
			'/'
		});
		string prefabName = pathSegments[pathSegments.Length - 1];
		if (!PrefabController.spawnPool.prefabs.ContainsKey(prefabName))
		{
			Transform prefab = ResourcesManage.Load<Transform>(path);
			if (prefab == null)
			{
				Debug.Log("资源找不到！！！！");
				return null;
			}
			PrefabPool prefabPool = new PrefabPool(prefab);
			prefabPool.preloadAmount = 0;
			// Here instance limits are on, and up to 200 despawned instances are culled per pass.
			prefabPool.limitInstances = true;
			prefabPool.limitFIFO = limitFIFO;
			prefabPool.cullDespawned = true;
			prefabPool.cullDelay = 0;
			prefabPool.cullAbove = 0;
			prefabPool.cullMaxPerPass = 200;
			prefabPool._logMessages = false;
			PrefabController.spawnPool._perPrefabPoolOptions.Add(prefabPool);
			PrefabController.spawnPool.CreatePrefabPool(prefabPool);
		}
		return PrefabController.spawnPool.Spawn(prefabName);
	}

	public void removePrefab(Transform transform)
	{
		PrefabController.spawnPool.Despawn(transform);
	}

	public override void Destroy()
	{
		base.Destroy();
	}
}
