/*
 * Keeps inactive Transforms in one PooledTransformList per key. Despawn runs OnDespawn, moves the
 * Transform under TRPoolTransform, deactivates it and files it under its poolID. Spawn reuses a
 * pooled instance (reactivated, reset, OnRespawn) or falls back to a creation handler. When the
 * key count exceeds removePoolAbove, a coroutine drops empty self-deleting lists.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace PoolSystem
{
    public class TransformPoolBase: MonoBehaviour
    {
        public Transform TRPoolTransform;

        [HideInInspector]
        public bool deleteSelfWhenEmpty = true;
        /// <summary>
        /// Copied into each new list by CreateList, so later edits affect only lists created
        /// afterwards.
        /// </summary>
        public int cullAbove = 8;
        public int cullDelay = 30;
        public int cullMaxPerPass = 2;
        /// <summary>
        /// Compared with the number of keys, not instances; exceeding it starts the removal
        /// coroutine.
        /// </summary>
        public float removePoolAbove = 32;
        /// <summary>
        /// Seconds between removal passes; read only in Awake to build waitforsec.
        /// </summary>
        public float removePoolInterval = 1.0f;
        /// <summary>
        /// Set while the removal coroutine runs so StartCullAbove never starts a second one.
        /// </summary>
        protected bool cullingActive;
        protected WaitForSeconds waitforsec;
    }

    public class TransformPool<TKey> : TransformPoolBase
    {
        public delegate TClass CreateHandler<TClass>(TKey poolID);

        /// <summary>
        /// A key stays until RemovePool, ClearTransform or the removal coroutine drops it.
        /// </summary>
        protected readonly Dictionary<TKey, PooledTransformList<TKey>> freeTransform = new Dictionary<TKey, PooledTransformList<TKey>>();

        protected virtual void Awake()
        {
            // Falls back to this object's own transform as the parent for pooled instances.
            if (TRPoolTransform == null)
            {
                TRPoolTransform = gameObject.transform;
            }

            waitforsec = new WaitForSeconds(removePoolInterval);
        }

        public Transform GetPooledTransform(TKey key)
        {
            PooledTransformList<TKey> pooledTransformList;
            if (!freeTransform.TryGetValue(key, out pooledTransformList))
            {
                return null;
            }
            // Refreshed on every lookup of an existing key, even when its list turns out empty.
            pooledTransformList.useTimestamp = Time.time;
            if (pooledTransformList.Count <= 0)
            {
                return null;
            }

            Transform t = pooledTransformList.Spawn();
            // Null means the pooled object was destroyed while stored; Spawn then uses its
            // creation handler.
            if (t == null)
            {
				Debug.LogErrorFormat("TransformPoolBase:GetPooledTransform {0} pooledTransform is already deleted", key);
				return null;
			}

            t.gameObject.SetActive(true);
            return t;
        }

        protected virtual PooledTransformList<TKey> CreateList(TKey id)
        {
            return new PooledTransformList<TKey>(id, this, cullDelay)
            {
                cullAbove = cullAbove,
                cullMaxPerPass = cullMaxPerPass,
                deleteSelfWhenEmpty = deleteSelfWhenEmpty
            };
        }

        protected virtual void OnRespawnTransform(Transform t)
        {
            // Spawn calls this before the component's OnRespawn; override to change how reused
            // instances are reset.
            TransformUtil.Reset(t);
        }

        protected PooledTransformList<TKey> _FreeMonoBehaviour(TKey id, Transform component)
        {
            PooledTransformList<TKey> pooledTransformList;
            // A null component skips reparenting but is still handed to the list's Despawn.
            if (component != null)
            {
                Transform parentTransform = TRPoolTransform;
                component.SetParent(parentTransform);
                component.gameObject.SetActive(false);
            }

            if (freeTransform.TryGetValue(id, out pooledTransformList))
            {
                pooledTransformList.Despawn(component);
            }
            else
            {
                // The first despawn for a key creates its list, which can push the key count past
                // removePoolAbove.
                pooledTransformList = CreateList(id);
                pooledTransformList.Despawn(component);
                freeTransform.Add(id, pooledTransformList);
            }
            StartCullAbove();
            return pooledTransformList;
        }

        public virtual TClass Spawn<TClass>(TKey key, CreateHandler<TClass> createHandler)
            where TClass : MonoBehaviour, IPoolableMonoBehaviour<TKey>
        {
            Transform poolTransform = GetPooledTransform(key);
            if (poolTransform == null)
            {
                // With nothing pooled and no handler the caller gets null; a created instance is
                // stamped with the key so its later Despawn files it under the same list.
                if (createHandler == null)
                    return null;
                else
                {
                    TClass newTransform = createHandler.Invoke(key);
                    newTransform.poolID = key;
                    return newTransform;
                }
            }
            else
            {
                // Assumes the pooled Transform carries TClass; reactivation already happened in
                // GetPooledTransform.
                TClass comp = poolTransform.GetComponent<TClass>();
                OnRespawnTransform(poolTransform);
                comp.OnRespawn();
                return comp;
            }
        }

        public void Despawn<TClass>(TClass component)
            where TClass : MonoBehaviour, IPoolableMonoBehaviour<TKey>
        {
            // OnDespawn runs while the object is still active and parented where it was.
            component.OnDespawn();
            _FreeMonoBehaviour(component.poolID, component.transform);
        }
        public void Despawn<TClass>(TClass component, float delay)
            where TClass : MonoBehaviour, IPoolableMonoBehaviour<TKey>
        {
            // Reparents at once, keeping world position, while OnDespawn and deactivation wait out
            // the delay.
            component.transform.SetParent(TRPoolTransform, true);
            StartCoroutine(DelayDespawn( component, delay));
        }
        IEnumerator DelayDespawn<TClass>(TClass component, float delay)
            where TClass : MonoBehaviour, IPoolableMonoBehaviour<TKey>
        {
            yield return new WaitForSeconds(delay);
            Despawn(component);
        }

        public void ClearTransform()
        {
            var iter = freeTransform.GetEnumerator();
            while (iter.MoveNext())
            {
                var pr = iter.Current;
                // Each pooled instance is destroyed before its list and then the dictionary are
                // emptied.
                foreach (var p in pr.Value)
                {
                    DestroyInstance(p.gameObject);
                }
                iter.Current.Value.Clear();
            }
            freeTransform.Clear();
        }
        public int TransformCount
        {
            get
            {
                // Walks every list, giving the total number of stored entries across all keys.
                int count = 0;
                var iter = freeTransform.GetEnumerator();
                while (iter.MoveNext())
                {
                    var list = iter.Current.Value;
                    for (int i = 0; i < list.Count; i++)
                    {
                        ++count;
                    }
                }
                return count;
            }
        }
        public void RemovePool(TKey key)
        {
            freeTransform.Remove(key);
        }

        internal void StartCullAbove()
        {
            if (!cullingActive && freeTransform.Count > removePoolAbove)
            {
                cullingActive = true;
                StartCoroutine(StartDORemovePoolAbove());
            }
        }

        IEnumerator StartDORemovePoolAbove()
        {
            // Each pass waits removePoolInterval seconds, removes at most one empty self-deleting
            // list and breaks so the modified dictionary is not enumerated further. With
            // removePoolAbove 32, 35 keys and three empty lists, three passes take about three
            // seconds at interval 1.0; if no list qualifies, it keeps waiting.
            while (freeTransform.Count > removePoolAbove)
            {
                yield return waitforsec;
                var iter = freeTransform.GetEnumerator();
                while (iter.MoveNext())
                {
                    var list = iter.Current.Value;
                    if (list.deleteSelfWhenEmpty && list.Count == 0)
                    {
                        freeTransform.Remove(iter.Current.Key);
                        break;
                    }
                }
            }
            // Cleared on exit so a later StartCullAbove can start a new run.
            cullingActive = false;
        }
        public void DestroyInstance(GameObject go)
        {
            Destroy(go);
        }
        public GameObject CreateInstance(GameObject go)
        {
            return Instantiate(go);
        }
    }
}
