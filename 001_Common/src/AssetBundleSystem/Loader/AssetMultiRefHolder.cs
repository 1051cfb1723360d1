/*
 * Keeps any number of asset references, keyed by instance ID, and holds exactly one Retain for
 * each stored entry: adding retains, and every removal path releases. UnloadAssetRef(), OnDespawn,
 * UnloadAll and disposal all release and clear the whole table; OnDespawn also sets Sleeping,
 * which subclasses check to ignore loads that finish after despawn. Disposal runs at most once
 * because of m_isDestroyed, whether it comes from Dispose or from the finalizer.
 */
using System;
using System.Collections.Generic;

namespace AssetBundleSystem.Loader
{
    public partial class AssetMultiRefHolder : IAssetRefHolder, IDisposable
    {
        /// <summary>
        /// Each value here carries one Retain taken by AddAssetRef or ReplaceAssetRef, which must
        /// be matched by one Release when the entry is removed.
        /// </summary>
        protected Dictionary<int, IAssetRef> m_IAssetRefLookup = new Dictionary<int, IAssetRef>();
        protected bool m_isDestroyed;
        public bool Sleeping { get; set; }

        /// <summary>
        /// IAssetRefHolder's single reference. This holder keeps its references by instance ID, so
        /// the slot is only stored: it is neither retained nor released.
        /// </summary>
        public IAssetRef assetRef { get; set; }

        public void AddAssetRef(int instanceID, IAssetRef assetRef)
        {
            assetRef.Retain();
            // Dictionary.Add throws if instanceID is already present; use ReplaceAssetRef to swap
            // an existing entry.
            this.m_IAssetRefLookup.Add(instanceID, assetRef);
        }

        public virtual void UnloadAssetRef()
        {
            foreach (var kv in this.m_IAssetRefLookup)
                kv.Value.Release();
            m_IAssetRefLookup.Clear();
        }

        /// <summary>
        /// Does nothing for an unknown ID, so it may be called for slots that never loaded.
        /// </summary>
        public virtual void UnloadAssetRef(int instanceID)
        {
            IAssetRef value = null;
            if (m_IAssetRefLookup.TryGetValue(instanceID, out value))
            {
                value.Release();
                this.m_IAssetRefLookup.Remove(instanceID);
            }
        }

        public void ReplaceAssetRef(int instanceID, IAssetRef assetRef)
        {
            // Retaining the new ref before releasing the old one keeps the count above zero when
            // both are the same asset, so it is not unloaded in between.
            assetRef.Retain();
            UnloadAssetRef(instanceID);
            this.m_IAssetRefLookup.Add(instanceID, assetRef);
        }

        public virtual void OnDespawn()
        {
            // Sleeping stays true after this; nothing in this class resets it.
            Sleeping = true;
            foreach (var kv in this.m_IAssetRefLookup)
                kv.Value.Release();
            m_IAssetRefLookup.Clear();
        }

        public void UnloadAll()
        {
            foreach (var kv in this.m_IAssetRefLookup)
                kv.Value.Release();
            m_IAssetRefLookup.Clear();
        }

        protected virtual void DODispose()
        {
            // Makes repeated Dispose calls, or a finalizer after Dispose, release each reference
            // only once.
            if (m_isDestroyed)
                return;

            m_isDestroyed = true;
            foreach (var kv in this.m_IAssetRefLookup)
                kv.Value.Release();
            m_IAssetRefLookup.Clear();
        }

        #region Dispose

        public virtual void Dispose()
        {
            Dispose(true);
            // Once disposal has run, the finalizer is not needed.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            DODispose();
        }

        ~AssetMultiRefHolder()
        {
            Dispose(false);
        }

        #endregion
    }
}
