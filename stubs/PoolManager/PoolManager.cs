// Stand-in for the PoolManager package: named pools that reuse despawned copies of their prefabs.
using System.Collections.Generic;
using UnityEngine;

public static class PoolManager
{
	public static readonly Dictionary<string, SpawnPool> Pools = new Dictionary<string, SpawnPool>();
}

// Registers itself under poolName when it wakes; prefabs are inactive templates.
public class SpawnPool : MonoBehaviour
{
	public string poolName;
	public Dictionary<string, Transform> prefabs = new Dictionary<string, Transform>();
	readonly Dictionary<Transform, Transform> prefabOf = new Dictionary<Transform, Transform>();
	readonly List<Transform> despawned = new List<Transform>();

	void Awake() { PoolManager.Pools[poolName] = this; }

	public Transform Spawn(Transform prefab, Vector3 pos, Quaternion rot)
	{
		Transform t = despawned.Find(d => prefabOf[d] == prefab);
		if (t != null) despawned.Remove(t);
		else
		{
			t = ((GameObject)Instantiate(prefab.gameObject, pos, rot)).transform;
			prefabOf[t] = prefab;
		}
		t.position = pos;
		t.rotation = rot;
		t.gameObject.SetActive(true);
		return t;
	}

	public void Despawn(Transform instance)
	{
		instance.gameObject.SetActive(false);
		if (prefabOf.ContainsKey(instance) && !despawned.Contains(instance)) despawned.Add(instance);
	}
}
