// Stand-in for the PathologicalGames PoolManager asset: named pools that hand out instances of
// their prefabs and take them back for reuse.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames;

public static class PoolManager
{
    public static readonly Dictionary<string, SpawnPool> Pools = new Dictionary<string, SpawnPool>();
}

public sealed class SpawnPool
{
    public readonly Dictionary<string, Func<Transform>> prefabs = new Dictionary<string, Func<Transform>>();
    public readonly List<Transform> spawned = new List<Transform>();
    readonly List<Transform> despawned = new List<Transform>();

    public Transform Spawn(string prefabName)
    {
        lock (spawned)
        {
            var instance = despawned.Find(t => t.gameObject.name == prefabName) ?? prefabs[prefabName]();
            instance.gameObject.name = prefabName;
            despawned.Remove(instance);
            spawned.Add(instance);
            return instance;
        }
    }

    /// <summary>
    /// Despawn here only moves the instance between lists, while PoolManager also deactivates its
    /// game object.
    /// </summary>
    public void Despawn(Transform instance)
    {
        lock (spawned)
        {
            spawned.Remove(instance);
            despawned.Add(instance);
        }
    }
}
