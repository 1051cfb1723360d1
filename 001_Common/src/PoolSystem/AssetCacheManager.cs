/*
 * Exposes one CachedAssetGroupDynamic through static methods, so callers reach the cache without
 * holding the component. Every static call goes through Instance, which is set in Awake.
 */
using UnityEngine;
using AssetBundleSystem;

namespace PoolSystem
{
    public class AssetCacheManager : MonoBehaviour
    {
        public CachedAssetGroupDynamic m_CachedAssetGroupDynamic;

        [HideInInspector]
        public static AssetCacheManager Instance;
        void Awake()
        {
            Instance = this;
            // Unity's Caching.ClearCache empties the on-disk AssetBundle cache each time this
            // component wakes.
            Caching.ClearCache();
        }

        public static IAssetRef CachingAsset(string assetBundleName, AssetBundleRef abRef)
        {
            return Instance.m_CachedAssetGroupDynamic.CachingAsset(assetBundleName, abRef);
        }

        public static void AddAsset(AssetBundleRef abRef)
        {
            Instance.m_CachedAssetGroupDynamic.AddAsset(abRef);
        }

        public static AssetBundleRef GetCachedAsset(string assetBundleName)
        {
            return Instance.m_CachedAssetGroupDynamic.GetCachedAsset(assetBundleName);
        }

        /// <summary>
        /// Returns false when nothing is cached under the name or when its main asset is not a T.
        /// On a hit it retains the bundle, schedules an automatic release, passes args, the asset
        /// and the bundle reference to callback, and then returns true.
        /// </summary>
        public static bool LoadCacheAssetMainAsset<T>(string assetBundleName, object[] args, AssetBundleSystem.Loader.LoadAssetRefCallback<T> callback) where T : Object
        {
            AssetBundleRef mAssetBundleRef = GetCachedAsset(assetBundleName);
            if (mAssetBundleRef == null)
            {
                return false;
            }

            T targetAsset = mAssetBundleRef.mainAsset as T;
            if (targetAsset != null)
            {
                mAssetBundleRef.Retain();
                mAssetBundleRef.AutoRelease();
                callback(args, targetAsset, mAssetBundleRef);
                return true;
            }
            return false;
        }

        public static void Clear(bool withStatic, bool clearAll = false)
        {
            Instance.m_CachedAssetGroupDynamic.Clear(clearAll);
        }

        public static void SetCachedAssetGroup(int index, float time, int count)
        {
            return;
        }
        public static void RemoveAsset(string name)
        {
            return;
        }
    }
}
