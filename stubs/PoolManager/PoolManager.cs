// Stand-in for PoolManager (Path-o-logical Games): named pools of prefabs. Spawn copies a prefab (or reuses
// one of its despawned copies), places and activates it and sends it OnSpawned; Despawn deactivates it.
// All pools are forgotten when the engine resets (Engine.Cleared); the host creates them again.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
    public static class PoolManager
    {
        public static readonly SpawnPoolsDict Pools = new SpawnPoolsDict();

        static PoolManager()
        {
            Engine.Cleared += Pools.Clear;
        }
    }

    public class SpawnPoolsDict
    {
        readonly Dictionary<string, SpawnPool> pools = new Dictionary<string, SpawnPool>();

        public SpawnPool this[string poolName] { get { return pools[poolName]; } }

        // Makes a new, empty pool under that name (replacing one of the same name).
        public SpawnPool Create(string poolName)
        {
            SpawnPool pool = new SpawnPool();
            pools[poolName] = pool;
            return pool;
        }

        internal void Clear() { pools.Clear(); }
    }

    public class PrefabsDict
    {
        readonly Dictionary<string, Transform> prefabs = new Dictionary<string, Transform>();

        public Transform this[string prefabName] { get { return prefabs[prefabName]; } }

        internal void Add(Transform prefab) { prefabs[prefab.name] = prefab; }
    }

    public class SpawnPool
    {
        public readonly PrefabsDict prefabs = new PrefabsDict();
        readonly List<Transform> spawned = new List<Transform>();
        readonly Dictionary<Transform, Transform> instancePrefab = new Dictionary<Transform, Transform>();   // copy -> its prefab
        readonly Dictionary<Transform, List<Transform>> despawned = new Dictionary<Transform, List<Transform>>();

        // Registers a prefab, found afterwards by its name in `prefabs`.
        public void Add(Transform prefab) { prefabs.Add(prefab); }

        public Transform Spawn(Transform prefab, Vector3 pos, Quaternion rot)
        {
            Transform inst = null;
            List<Transform> free;
            if (despawned.TryGetValue(prefab, out free))
            {
                free.RemoveAll(t => t == null);     // copies destroyed meanwhile
                if (free.Count > 0) { inst = free[free.Count - 1]; free.RemoveAt(free.Count - 1); }
            }
            if (inst == null)
            {
                inst = Object.Instantiate(prefab.gameObject).transform;
                instancePrefab[inst] = prefab;
            }
            inst.localPosition = pos;
            inst.localRotation = rot;
            spawned.Add(inst);
            inst.gameObject.SetActive(true);
            inst.SendMessage("OnSpawned", SendMessageOptions.DontRequireReceiver);
            return inst;
        }

        public void Despawn(Transform instance)
        {
            if (instance == null) return;
            instance.gameObject.SetActive(false);
            if (!spawned.Remove(instance)) return;  // not spawned by this pool (or already despawned): just hidden
            Transform prefab = instancePrefab[instance];
            List<Transform> free;
            if (!despawned.TryGetValue(prefab, out free)) despawned[prefab] = free = new List<Transform>();
            free.Add(instance);
        }
    }
}
