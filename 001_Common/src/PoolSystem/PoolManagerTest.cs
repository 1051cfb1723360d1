/*
 * Registers a SpawnPoolCreator with PoolSystemLocator when the type is first initialized, then
 * sets up and creates each configured prefab pool on Start. RunProfiler starts a coroutine that
 * wraps pool operations in named Profiler samples and waits one second between phases: it spawns
 * 64 instances per pool, despawns them, then spawns 64 per pool again. CustomMode also calls
 * ParticleSystemController hooks around each spawn and despawn.
 */
using System.Collections;
using System.Collections.Generic;
using EffectSystem;
using UnityEngine;
using UnityEngine.Profiling;

namespace PoolSystem
{
    public class PoolManagerTest : MonoBehaviour
    {
        public SpawnPool spawnPool;

        public PrefabPool[] pools;

        public bool CustomMode;
        
        public class Initializer
        {
            public Initializer()
            {
                PoolSystemLocator.Provide(new SpawnPoolCreator());
            }
        }
        /// <summary>
        /// The static initializer builds one Initializer for the type, and its constructor hands a
        /// new SpawnPoolCreator to PoolSystemLocator.
        /// </summary>
        static Initializer m_Initializer = new Initializer();

        private void Start()
        {
            foreach (var pool in pools)
            {
                // The pool name always comes from the prefab's name, replacing any value already
                // set on the pool.
                pool.prefabPoolName = pool.prefab.name;
                // prefabGO falls back to the prefab's GameObject only when it is unset, so a value
                // that was assigned beforehand is kept.
                if (pool.prefabGO == null)
                {
                    pool.prefabGO = pool.prefab.gameObject;
                }
                
                spawnPool.SetupPrefabPool(pool);
                spawnPool.CreatePrefabPool(pool);
            }
        }

        public void RunProfiler()
        {
            if (CustomMode)
            {
                StartCoroutine(SpawnCustom());
            }
            else
            {
                StartCoroutine(Spawn());
            }
        }
        
        private IEnumerator Spawn()
        {
            yield return new WaitForSeconds(1f);
            SpawnProfiler(nameof(PoolManagerTest) + ".Spawn.Create");
            yield return new WaitForSeconds(1f);
            Profiler.BeginSample(nameof(PoolManagerTest) + ".Spawn.DespawnAll");
            spawnPool.DespawnAll();
            Profiler.EndSample();
            yield return new WaitForSeconds(1f);
            SpawnProfiler(nameof(PoolManagerTest) + ".Spawn.Respawn");
            yield return new WaitForSeconds(1f);
        }

        private void SpawnProfiler(string label)
        {
            Profiler.BeginSample(label);
            // Runs 64 rounds over every pool; with 3 pools, for example, that makes 192 spawns,
            // each parented under this object.
            for(int i=0; i<64; i++){
                foreach(var pool in pools){
                    var t = spawnPool.Spawn(pool.prefab);
                    t.transform.SetParent(transform);
                }
            }
            
            Profiler.EndSample();
        }
        
        private IEnumerator SpawnCustom()
        {
            yield return new WaitForSeconds(1f);
            List<ParticleSystemController> list = new List<ParticleSystemController>();
            
            Profiler.BeginSample(nameof(PoolManagerTest) + ".Spawn.Create");
            for(int i=0; i<64; i++){
                foreach(var pool in pools){
                    var t = spawnPool.Spawn(pool.prefab);
                    var psc = t.GetComponent<ParticleSystemController>();
                    // OnCreate is called with null before the instance is recorded for the despawn
                    // phase.
                    psc.OnCreate(null);
                    list.Add(psc);
                    t.transform.SetParent(transform);
                }
            }
            Profiler.EndSample();
            yield return new WaitForSeconds(1f);
            Profiler.BeginSample(nameof(PoolManagerTest) + ".Spawn.DespawnAll");
            // Only instances recorded in the create phase are despawned, and OnDespawn runs before
            // each transform goes back to the pool.
            foreach (var psc in list)
            {
                psc.OnDespawn();
                spawnPool.Despawn(psc.transform);
            }
            Profiler.EndSample();
            yield return new WaitForSeconds(1f);
            Profiler.BeginSample(nameof(PoolManagerTest) + ".Spawn.Respawn");
            // Respawned instances are neither reparented nor recorded, so they stay spawned after
            // the coroutine ends.
            for(int i=0; i<64; i++){
                foreach(var pool in pools){
                    var t = spawnPool.Spawn(pool.prefab);
                    var psc = t.GetComponent<ParticleSystemController>();
                    psc.OnRespawn();
                }
            }
            
            Profiler.EndSample();
            yield return new WaitForSeconds(1f);
        }
    }
}
