/*
 * Keeps retained AssetBundleRef entries in a list ordered from least to most recently used.
 * AddAsset retains and appends an entry, GetCachedAsset moves a hit to the end, and Update
 * periodically releases entries whose ReferencedCount is 1 and whose stay exceeds m_MinStayTime. A
 * group with the eCommon ID disables itself, so its entries leave through Clear or RemoveAssetAt
 * rather than the timer.
 */
using System.Collections.Generic;
using UnityEngine;
using AssetBundleSystem;
namespace PoolSystem
{
    public class CachedAssetGroupDynamic : MonoBehaviour
    {
        /// <summary>
        /// Seconds between sweeps (0.5 by default) and the minimum idle time before release (0.2 by
        /// default). Both are static, so every group shares them.
        /// </summary>
        [AppDataModelOption]
        public static float m_TickTime { get; set; } = 0.5f; 
        [AppDataModelOption]
        public static float m_MinStayTime { get; set; } = 0.2f;
        float m_TickPassed;

        public eCachedAssetGroupDynamicID m_CacheID = eCachedAssetGroupDynamicID.eCommon;

        public List<AssetBundleRef> cachedAsset { get { return m_CachedAsset; } }
        protected List<AssetBundleRef> m_CachedAsset = new List<AssetBundleRef>();

        bool m_skipThisUpdateFrame;

        protected void Awake()
        {
            if (m_CacheID == eCachedAssetGroupDynamicID.eCommon)
            {
                enabled = false;
                return;
            }
        }

        protected void Update()
        {
            // The frame right after AddAsset is skipped without adding to m_TickPassed, so a
            // freshly added entry is not swept in that frame.
            if (m_skipThisUpdateFrame)
            {
                m_skipThisUpdateFrame = false;
                return;
            }
            m_TickPassed += Time.deltaTime;
            if (m_TickPassed < m_TickTime)
            {
                return;
            }
            m_TickPassed = 0.0f;
            AssetRefHolder.GCLoop(); // This is usefull, Release resource by holder scripts , important for GC optimised.
            // Walks backwards so that RemoveAt does not shift entries not yet visited. Example:
            // with ReleaseTime at 10.0 and a sweep at 10.1, 0.1 is not above 0.2 and the entry
            // stays; at the next sweep near 10.6 it is released.
            for (int i = m_CachedAsset.Count - 1; i >= 0; i--)
            {
                AssetBundleRef assetBundleRef = m_CachedAsset[i];
                if (assetBundleRef.ReferencedCount == 1 && Time.unscaledTime - assetBundleRef.ReleaseTime > m_MinStayTime)
                {
                    assetBundleRef.Release();
                    m_CachedAsset.RemoveAt(i);
                }
            }
        }

        public AssetBundleRef GetCachedAsset(string name)
        {
            // A linear search by name; a hit is moved to the end of the list, which marks it as
            // most recently used.
            for (int i = 0; i < m_CachedAsset.Count; i++)
            {
                AssetBundleRef assetBundleRef = m_CachedAsset[i];
                if (assetBundleRef.name == name)
                {
                    m_CachedAsset.RemoveAt(i);
                    m_CachedAsset.Add(assetBundleRef);
                    return assetBundleRef;
                }
            }

            return null;
        }

        /// <summary>
        /// When the name is already cached, the existing entry is returned and abRef is neither
        /// added nor retained.
        /// </summary>
        public AssetBundleRef CachingAsset(string name, AssetBundleRef abRef)
        {
            AssetBundleRef targetAssetBundleRef = GetCachedAsset(name);
            if (targetAssetBundleRef == null)
            {
                AddAsset(abRef);
                return abRef;
            }
            else
            {
                return targetAssetBundleRef;
            }
        }

        public void Clear(bool clearAll = false)
        {
            for (int i = m_CachedAsset.Count - 1; i >= 0; i--)
            {
                AssetBundleRef assetBundleRef = m_CachedAsset[i];
                if (assetBundleRef.ReferencedCount == 1 | clearAll)
                {
                    assetBundleRef.Release();
                    m_CachedAsset.RemoveAt(i);
                }
            }
        }

        public int AssetCount => m_CachedAsset.Count;

        public void AddAsset(AssetBundleRef asset)
        {
            asset.Retain();
            m_CachedAsset.Add(asset);
            m_skipThisUpdateFrame = true;
        }

        public AssetBundleRef GetAsset(int index)
        {
            return m_CachedAsset[index];
        }

        public void RemoveAssetAt(int index)
        {
            AssetBundleRef asset = m_CachedAsset[index];
            m_CachedAsset.RemoveAt(index);
            asset.Release();
        }
    }
}
