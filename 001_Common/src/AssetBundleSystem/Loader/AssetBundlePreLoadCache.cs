/*
 * Keeps asset references produced by preloading, keyed by name, together with the requests that
 * produced them. Load stores a new request and starts it with this cache passed in. TryGetValue
 * and Add read and overwrite entries, and Clean releases each stored non-null reference, then
 * empties both collections.
 */
using System;
using System.Collections.Generic;
using PoolSystem;

namespace AssetBundleSystem.Loader
{
    public class AssetBundlePreLoadCache
    {
        public void Clean()
        {
            foreach(IAssetRef assetRef in m_CacheAssetRefs.Values)
            {
                if(null != assetRef)
                {
                    assetRef.Release();
                }
            }
            
            m_CacheAssetRefs.Clear();
            m_ReqList.Clear();
        }

        // preload
        public void Load(string poolName, List<string> assetBundleNames, Action callback, int priority = 3)
        {
            var req = new AssetBundlePreLoadReq();
            m_ReqList.Add(req);
            req.Load(poolName, assetBundleNames, callback, priority, this);
        }

        public bool TryGetValue(string key, out IAssetRef assetRef)
        {
            return m_CacheAssetRefs.TryGetValue(key, out assetRef);
        }

        public void Add(string key, IAssetRef assetRef)
        {
            // An existing key is overwritten without releasing the reference it held.
            m_CacheAssetRefs[key] = assetRef;
        }

        protected Dictionary<string, IAssetRef> m_CacheAssetRefs = new Dictionary<string, IAssetRef>();
        protected List<AssetBundlePreLoadReq> m_ReqList = new List<AssetBundlePreLoadReq>();
    }
}
