/*
 * Ticks many targets from one MonoBehaviour. AddUpdate wraps a target in a pooled proxy and
 * appends it. RemoveUpdate nulls the proxy's slot and returns the proxy to the pool. Update_Impl
 * compacts the list, then calls the subclass's OnUpdate for each live, enabled proxy. The
 * instance-ID set keeps a target from being registered twice.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Common
{
    public abstract class MonoBehaviourUpdateLooperBase : MonoBehaviour
    {
        protected Queue<MonoBehaviourUpdateProxy> m_UpdatePool = new Queue<MonoBehaviourUpdateProxy>();
        protected List<MonoBehaviourUpdateProxy> m_UpdateList = new List<MonoBehaviourUpdateProxy>(64);
        /// <summary>
        /// Instance IDs currently registered. It is checked before any list scan, so duplicate adds
        /// and removes of unknown targets return immediately.
        /// </summary>
        protected HashSet<int> m_InstanceIDLookup = new HashSet<int>();
        /// <summary>
        /// Set when RemoveUpdate nulls a slot; the next Update_Impl strips the nulls before
        /// dispatching.
        /// </summary>
        protected bool m_IsUpdateListDirty;

        public void AddUpdate(IMonoBehaviourUpdate target)
        {
            int targetID = target.GetInstanceID();
            if (m_InstanceIDLookup.Contains(targetID))
                return;
            m_InstanceIDLookup.Add(targetID);

            // Reuses a proxy freed by RemoveUpdate when one is queued, and allocates a new one
            // otherwise.
            if (m_UpdatePool.Count == 0)
            {
                var m = new MonoBehaviourUpdateProxy();
                m.target = target;
                m_UpdateList.Add(m);
            }
            else
            {
                var m = m_UpdatePool.Dequeue();
                m.target = target;
                m_UpdateList.Add(m);
            }
        }

        public void RemoveUpdate(IMonoBehaviourUpdate target)
        {
            int targetID = target.GetInstanceID();
            if (!m_InstanceIDLookup.Contains(targetID))
                return;

            var query = m_UpdateList;
            for (int i = 0; i < query.Count; i++)
            {
                var m = query[i];
                if (m != null && m.target == target)
                {
                    m_InstanceIDLookup.Remove(targetID);
                    m.target = null;
                    m_UpdatePool.Enqueue(m);
                    // The slot is nulled rather than removed, so a removal made from inside a
                    // target's update does not shift the indices of the loop running in
                    // Update_Impl.
                    query[i] = null;
                    m_IsUpdateListDirty = true;
                    break;
                }
            }
        }

        protected abstract void OnUpdate(MonoBehaviourUpdateProxy m);

        protected void Update_Impl()
        {
            if (m_IsUpdateListDirty)
            {
                m_IsUpdateListDirty = false;
                CommonHelper.RemoveNull(m_UpdateList);
            }

            // Count is reread on each pass, so targets added during dispatch also run in the same
            // frame.
            for (int i = 0; i < m_UpdateList.Count; i++)
            {
                var m = m_UpdateList[i];
                if (m == null)
                    continue;

                try
                {
                    // A target that throws, or a destroyed one whose enabled throws, is dropped
                    // from dispatch and its id freed so it can be added again; others still run
                    // this frame.
                    if (m.enabled)
                        OnUpdate(m);
                }
                catch (Exception ex)
                {
                    m_UpdateList[i] = null;
                    if (m.target != null)
                    {
                        m_InstanceIDLookup.Remove(m.target.GetInstanceID());
                    }

                    Debug.LogException(ex);
                }
            }
        }
    }

    /// <summary>
    /// Ticks registered targets from Unity's Update through OnMonoBehaviourUpdate.
    /// </summary>
    public class MonoBehaviourUpdateLooper : MonoBehaviourUpdateLooperBase
    {
        private void Update()
        {
            Update_Impl();
        }

        protected override void OnUpdate(MonoBehaviourUpdateProxy m)
        {
            m.target.OnMonoBehaviourUpdate();
        }
    }
}
