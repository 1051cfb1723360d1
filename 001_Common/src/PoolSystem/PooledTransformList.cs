/*
 * A stack of idle transforms for one pool key: Spawn pops the most recently returned transform and
 * Despawn pushes one back. When the stack grows past cullAbove, Despawn starts a culling coroutine
 * on the owning TransformPool. That coroutine destroys the extra transforms a few at a time, with
 * a delay between passes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace PoolSystem
{
    // UnityEngine.Transform stacks for spawned instance management.
    public class PooledTransformList<TKey> : Stack<Transform>
    {
        public TKey poolID;
        public TransformPool<TKey> transformPool;
        public int PreloadStayCount;

        /// <summary>
        ///	Size of cache pool that triggers culling of overload to create.
        /// </summary>
        public float cullAbove = 8;

        /// <summary>
        ///	How many instance to destroy in a single culling pass.
        /// </summary>
        public int cullMaxPerPass = 2;

        /// <summary>
        /// Determines if the SpawnPool should delete itself when it has neither active instances
        /// nor unused/unspawned instances.
        /// </summary>
        public bool wasused = false;
        public bool deleteSelfWhenEmpty = true;

        [HideInInspector]
        public float useTimestamp;

        protected bool cullingActive;
        protected WaitForSeconds waitforcull;

        protected int activeCount;

        public PooledTransformList(TKey id, TransformPool<TKey> parent, int cullDelay)
        {
            this.poolID = id;
            this.transformPool = parent;
            // cullDelay is in whole seconds and sets the wait before and between culling passes.
            this.waitforcull = Yielders.GetWaitForSeconds(cullDelay);
        }

        public Transform Spawn()
        {
            wasused = true;
            // Pop throws InvalidOperationException when the stack is empty.
            return Pop();
        }

        public void Despawn(Transform tr)
        {
            Push(tr);
            StartCullAbove();
        }

        internal void StartCullAbove()
        {
            // cullingActive keeps no more than one culling coroutine running at a time.
            if (!cullingActive && Count > cullAbove)
            {
                cullingActive = true;
                transformPool.StartCoroutine(CullDespawned());
            }
        }
        /// <summary>
        /// True when a positive preload target exceeds the idle count, for example PreloadStayCount
        /// 3 with 1 idle transform.
        /// </summary>
        public bool NeedPreload()
        {
            return PreloadStayCount > 0 && PreloadStayCount > Count;

        }

        internal System.Collections.IEnumerator CullDespawned()
        {
            yield return waitforcull;

            // Example: with cullAbove 8, cullMaxPerPass 2 and 13 idle, the passes leave 11, then
            // 9, then 8, and the loop ends. Transforms are taken through Spawn, which also sets
            // wasused.
            while (Count > cullAbove)
            {
                for (int i = 0; i < cullMaxPerPass; i++)
                {
                    if (Count <= cullAbove)
                    {
                        break;
                    }

                    if (Count > 0)
                    {
                        Transform inst = Spawn();
                        if (inst != null)
                        {
                            transformPool.DestroyInstance(inst.gameObject);
                        }
                    }
                }

                yield return waitforcull;
            }

            cullingActive = false;
			yield return null;
        }
    }
}
