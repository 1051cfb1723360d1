/*
 * Unity singleton that calls OnUpdateBehaviour and OnLateUpdateBehaviour on registered GBehaviours
 * from its own Update and LateUpdate. An addition made after that frame's Update has begun is
 * queued and joins at the start of the next pass. Entries that are recycled, or that throw, are
 * set to null in place during the loop and compacted out once it finishes.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Common
{
    public class GBehaviourUpdateManager : SingletonBehaviour<GBehaviourUpdateManager>
    {
        protected List<GBehaviour> m_UpdateGBehaviours = new List<GBehaviour>();
        protected List<GBehaviour> m_LateUpdateGBehaviours = new List<GBehaviour>();

        protected Queue<GBehaviour> m_UpdateGBehavioursAddQueue = new Queue<GBehaviour>();
        protected Queue<GBehaviour> m_LateUpdateGBehavioursAddQueue = new Queue<GBehaviour>();

        /// <summary>
        /// Frame number of the last Update pass. It starts at -1, so it matches no frame before the
        /// first pass.
        /// </summary>
        protected int m_UpdateLockFrame = -1;
        protected int m_LateUpdateLockFrame = -1;


        public void AddUpdate(GBehaviour component)
        {
            if (component.supportUpdating)
            {
                // Once Update has run this frame the lock stays set. Additions from inside
                // OnUpdateBehaviour or later in the same frame are queued instead of growing the
                // list. There is no duplicate check, so registering twice gives two calls per
                // frame.
                if (m_UpdateLockFrame == Time.frameCount)
                {
                    m_UpdateGBehavioursAddQueue.Enqueue(component);
                }
                else
                {
                    m_UpdateGBehaviours.Add(component);
                }
            }

            if (component.supportLateUpdating)
            {
                if (m_LateUpdateLockFrame == Time.frameCount)
                {
                    m_LateUpdateGBehaviours.Add(component);
                }
                else
                {
                    m_LateUpdateGBehavioursAddQueue.Enqueue(component);
                }
            }
        }


        void Update()
        {
            // Queued entries join before the lock is set and before iteration, so they get their
            // first call in this pass.
            while (m_UpdateGBehavioursAddQueue.Count > 0)
                m_UpdateGBehaviours.Add(m_UpdateGBehavioursAddQueue.Dequeue());

            m_UpdateLockFrame = Time.frameCount;

            bool isRemoveNull = false;

            for (int i = 0; i < m_UpdateGBehaviours.Count; i++)
            {
                GBehaviour com = m_UpdateGBehaviours[i];

                // Recycled entries are nulled instead of removed, so the loop index stays valid.
                // They are dropped whatever their isUpdating value.
                if (com.isRecycled)
                {
                    m_UpdateGBehaviours[i] = null;
                    isRemoveNull = true;
                }
                else if (com.isUpdating)
                {
                    // An exception is logged and takes this behaviour out of the list for good;
                    // the remaining behaviours still run this frame.
                    try
                    {
                        com.OnUpdateBehaviour();
                    }
                    catch (System.Exception e)
                    {
                        m_UpdateGBehaviours[i] = null;
                        isRemoveNull = true;
                        Debug.LogException(e);
                    }
                }
            }

            if (isRemoveNull)
            {
                // A single compaction after the loop, instead of a removal per entry.
                CommonHelper.RemoveNull(m_UpdateGBehaviours);
            }
        }

        
        void LateUpdate()
        {
            // Same drain, scan and compaction as Update, applied to the late-update list and
            // OnLateUpdateBehaviour.
            while (m_LateUpdateGBehavioursAddQueue.Count > 0)
                m_LateUpdateGBehaviours.Add(m_LateUpdateGBehavioursAddQueue.Dequeue());

            m_UpdateLockFrame = Time.frameCount;

            bool isRemoveNull = false;

            for (int i = 0; i < m_LateUpdateGBehaviours.Count; i++)
            {
                GBehaviour com = m_LateUpdateGBehaviours[i];

                if (com.isRecycled)
                {
                    m_LateUpdateGBehaviours[i] = null;
                    isRemoveNull = true;
                }
                else if (com.isLateUpdating)
                {
                    try
                    {
                        com.OnLateUpdateBehaviour();
                    }
                    catch (System.Exception e)
                    {
                        m_LateUpdateGBehaviours[i] = null;
                        isRemoveNull = true;
                        Debug.LogException(e);
                    }
                }
            }

            if (isRemoveNull)
            {
                CommonHelper.RemoveNull(m_LateUpdateGBehaviours);
            }
        }
    }
}
