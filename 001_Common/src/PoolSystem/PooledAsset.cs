/*
 * Marks a GameObject as owned by a SpawnPool and tracks its spawn state, spawn count and attached
 * runtime components. Create<T> is the entry point: the first call for an object runs OnCreate,
 * later calls run Respawn, and both notify the runtime components. Despawn returns the transform
 * to its SpawnPool once per spawn, and OnDestroy recycles the component list and removes a
 * still-spawned transform from the pool. While IsApplicationQuited is true, despawn and destroy
 * handling are skipped.
 */
using DG.Tweening;
using Pools;
using System.Collections.Generic;
using UnityEngine;
namespace PoolSystem
{
    public class PooledAsset : MonoBehaviour
    {
        /// <summary>
        /// Static and shared by all pooled assets; while it is true, Despawn_Impl and OnDestroy
        /// return at once.
        /// </summary>
        [HideInInspector]
        public static bool IsApplicationQuited;

        protected SpawnPool m_SpawnPool;
        protected uint mSpawnCount;
        public uint SpawnCount { get { return mSpawnCount; } }

        public SpawnPool SpawnPool { get { return m_SpawnPool; } }

        protected bool m_IsSpawned = true;
        public bool IsSpawned { get { return m_IsSpawned; } }

        public bool needKillTween { get; set; }     // caution ! don't has effect child objects

        #region RuntimeComponent
        /// <summary>
        /// Taken lazily from ListPool and recycled in OnDestroy; it stays null until a component is
        /// attached or cached.
        /// </summary>
        private List<IPooledRuntimeComponent> m_RuntimeComponents;

        public void AttachRuntimeComponent(IPooledRuntimeComponent comp)
        {
            if (m_RuntimeComponents == null)
            {
                m_RuntimeComponents = ListPool<IPooledRuntimeComponent>.Get();
            }
            m_RuntimeComponents.Add(comp);
        }

        /// <summary>
        /// Matches the exact runtime type, so a subclass of T is not returned.
        /// </summary>
        public T GetRuntimeComponent<T>() where T : class, IPooledRuntimeComponent
        {
            if (m_RuntimeComponents == null)
            {
                return null;
            }
            var type = typeof(T);
            foreach (var comp in m_RuntimeComponents)
            {
                if (comp.GetType() == type)
                {
                    return comp as T;
                }
            }
            return null;
        }

        /// <summary>
        /// Uses the same exact-type search; when nothing matches, a new component is added to this
        /// GameObject and created against this asset.
        /// </summary>
        public T GetOrAddRuntimeComponent<T>() where T : MonoBehaviour, IPooledRuntimeComponent
        {
            if (m_RuntimeComponents != null && m_RuntimeComponents.Count > 0)
            {
                var type = typeof(T);
                foreach(var comp in m_RuntimeComponents)
                {
                    if (comp.GetType() == type)
                    {
                        return comp as T;
                    }
                }
            }
            return AddRuntimeComponent<T>();
        }

        protected void CacheAttachRuntimeComponent()
        {
            // Replaces the list with a fresh pooled one filled by GetComponentsInChildren, which
            // also searches this GameObject itself.
            m_RuntimeComponents = ListPool<IPooledRuntimeComponent>.Get();
            GetComponentsInChildren(m_RuntimeComponents);
        }

        public T AddRuntimeComponent<T>() where T : MonoBehaviour, IPooledRuntimeComponent
        {
            T res = gameObject.AddComponent<T>();
            res.OnCreate(this);
            AttachRuntimeComponent(res);
            return res;
        }

        #endregion

        // creat new pooled object
        protected virtual  void OnCreate(SpawnPool pool)
        {
            m_SpawnPool = pool;
            mSpawnCount = 1;
            if(m_RuntimeComponents != null)
            {
                for(int i=0;i<m_RuntimeComponents.Count;++i)
                {
                    m_RuntimeComponents[i].OnCreate(this);
                }
            }
        }

        // don't call this directly
        protected virtual void Respawn()
        {
            // Reached through Create<T> when the object already has a pool; it marks the object as
            // spawned again before notifying the components.
            m_IsSpawned = true;
            mSpawnCount++;
            OnRespawnComponents();
        }

        public virtual void Despawn()
        {
            // The m_IsSpawned guard means repeated Despawn calls hand the transform to the pool
            // only once per spawn.
            if (m_IsSpawned)
            {
                Despawn_Impl();
            }
        }

        public virtual void SetVisible(bool visible)
        {
            SelfSetActive(visible);
        }

        protected virtual void SelfSetActive(bool active)
        {
            gameObject.SetActive(active);
        }

        protected virtual void SelfSetScale(Vector3 scale)
        {
            transform.localScale = scale;
        }

        public void DespawnRuntimeComponents()
        {
            if (m_RuntimeComponents != null)
            {
                for(int i=0;i<m_RuntimeComponents.Count;++i)
                {
                    m_RuntimeComponents[i].OnDespawn();
                }
            }
        }

        public void OnRespawnComponents()
        {
            if (m_RuntimeComponents != null)
            {
                for (int i = 0; i < m_RuntimeComponents.Count; ++i)
                {
                    m_RuntimeComponents[i].OnRespawn();
                }
            }
        }


        private void Despawn_Impl()
        {
            //if you are using spawning outside it. so you shouldn't depender to be AssetBundleSystem

            // If this is the last unload, then app is quiting.  Don't unload or else other
            // errors happen as Unity is shutting down.
            if (IsApplicationQuited)
            {
                return;
            }
            // Components are notified before the flag changes and before the pool takes the
            // transform back.
            DespawnRuntimeComponents();
            m_IsSpawned = false;
            // With dontReparent the transform alone is passed to the pool; otherwise the pool's
            // group is passed along with it.
            if (m_SpawnPool.dontReparent)
            {
                m_SpawnPool.Despawn(transform);
            }
            else
            {
                m_SpawnPool.Despawn(transform, m_SpawnPool.group);
            }
        }

        protected virtual void OnDestroy()
        {
            if (IsApplicationQuited)
            {
                return;
            }

            if (m_RuntimeComponents != null)
            {
                ListPool<IPooledRuntimeComponent>.Recycle(m_RuntimeComponents);
                m_RuntimeComponents = null;
            }

            // Removes the transform from the pool's spawned set only while it still counts as
            // spawned.
            if (m_IsSpawned && (m_SpawnPool != null))
            {
                m_SpawnPool.RemoveFromSpawned(transform);
            }
        }

        public void OnSpawnKillTween()
        {
            // Resets scale, position and rotation to UnityUtility.one, zero and identity, setting
            // position and rotation in one SetPositionAndRotation call.
            transform.localScale = UnityUtility.one;
            transform.SetPositionAndRotation(UnityUtility.zero, UnityUtility.identity);
        }


        public void OnDespawnKillTween()
        {
            // DOTween's DOKill stops the tweens whose target is this transform.
            transform.DOKill();
        }

        public static T Create<T>(SpawnPool pool, Component asset) where T : PooledAsset
        {
            return Create<T>(pool, asset.gameObject);
        }

        /// <summary>
        /// Adds T when the GameObject lacks it. An asset with no pool yet is created for the given
        /// pool, while one that already has a pool is respawned and keeps that earlier pool.
        /// </summary>
        public static T Create<T>(SpawnPool pool, GameObject go) where T : PooledAsset
        {
            T asset = go.GetComponent<T>();
            if (asset == null)
            {
                asset = go.AddComponent<T>();
            }
            if (asset.m_SpawnPool == null)
            {
                asset.OnCreate(pool);
            }
            else
            {
                asset.Respawn();
            }
            return asset;
        }
    }
}
