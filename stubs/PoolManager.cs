// Small working replacement for the PoolManager asset.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace PathologicalGames
{
	public static class PoolManager
	{
		public static Dictionary<string, SpawnPool> Pools = new();
	}

	public class SpawnPool
	{
		Dictionary<Transform, Transform> prefabs = new();

		public Transform Spawn(Transform prefab, Vector3 position, Quaternion rotation)
		{
			var instance = prefabs.Keys.FirstOrDefault(t => prefabs[t] == prefab && !t.gameObject.activeSelf) ?? Object.Instantiate(prefab);
			prefabs[instance] = prefab;
			instance.position = position;
			instance.gameObject.SetActive(true);
			return instance;
		}

		public void Despawn(Transform instance) => instance.gameObject.SetActive(false);
	}
}
