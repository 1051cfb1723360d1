/*
 * Owns one count on an IAssetRef. Assigning a ref retains the new one and releases the old one,
 * and Unload, Dispose or assigning null release it. A holder finalized while it still owns a ref
 * only queues that ref, and the queue is released when GCLoop is called.
 */
using UnityEngine;
using System.Collections.Generic;
using System;


namespace AssetBundleSystem
{
    public class AssetRefHolder : IAssetRefHolder, IDisposable
    {
        protected IAssetRef m_IAssetRef;
        public IAssetRef assetRef {
            get
            {
                return m_IAssetRef;
            }
            set
            {
                if (value == null)
                {
                    if (m_IAssetRef != null)
                    {
                        m_IAssetRef.Release();
                        m_IAssetRef = null;
                    }
                    return;
                }                
                // Retaining before releasing keeps the count above zero when the same ref is
                // assigned again: a count of 1 goes to 2 and back to 1 instead of reaching 0.
                value.Retain();
                if (m_IAssetRef != null)
                    m_IAssetRef.Release();
                m_IAssetRef = value;
            }
        }
        public bool unloadFlag { get; set; }

        public void Unload()
        {
            if (m_IAssetRef == null)
            {
                return;
            }
            m_IAssetRef.Release();
            m_IAssetRef = null;
        }

        public void MarkUnloadFalse()
        {
            if (m_IAssetRef == null)
                return;

            m_IAssetRef.MarkUnloadFalse();
        }

        protected bool m_isDestroyed = false;
        protected virtual void DODispose()
        {
            m_isDestroyed = true;
            if (m_IAssetRef == null)
            {
                return;
            }
            m_IAssetRef.Release();
            m_IAssetRef = null;            
        }
        /// <summary>
        /// Suppressing finalization stops a disposed holder from queueing anything.
        /// </summary>
        public virtual void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            DODispose();
        }

        /// <summary>
        /// Finalizers run on the runtime's finalizer thread, so the ref is not released here; it is
        /// queued under the lock instead.
        /// </summary>
        ~AssetRefHolder()
        {
            if (m_IAssetRef != null)
            {
                AddGC(m_IAssetRef);
            }
        }

        static List<IAssetRef> s_GCList = new List<IAssetRef>();

        public static void AddGC(IAssetRef assetRef)
        {
            lock (s_GCList)
            {
                s_GCList.Add(assetRef);
            }
        }

        /// <summary>
        /// Releases every queued ref on the calling thread and then empties the list.
        /// </summary>
        public static void GCLoop()
        {
            lock(s_GCList)
            {
                for (int i = 0; i < s_GCList.Count; i++)
                {
                    s_GCList[i].Release();
                }
                s_GCList.Clear();
            }
        }
    }

}
