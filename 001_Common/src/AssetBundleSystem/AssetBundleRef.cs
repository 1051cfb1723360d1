/*
 * Wraps one loaded AssetBundle with a reference count, a cache of assets already taken from it,
 * and a list of the bundle refs it depends on. Instances come from Create, which reuses pooled
 * objects. When the count inherited from RefObject reaches zero, DeleteSelf may destroy the cached
 * assets, hands the ref to OnDeleteSelfCallback with an unload decision, releases every dependency
 * and returns the object to the pool. Dependencies are attached while loading, and SetComplete
 * closes that phase. The Load* methods mark IO and then call the bundle directly, while the assets
 * dictionary is filled by SetMainAsset, AddAsset and LoadSpriteFromArray.
 */
using UnityEngine;
using Common;
using System.Collections.Generic;

namespace AssetBundleSystem
{
    public class AssetBundleRef : RefObject, IDObject, IAssetRef
    {
        public delegate void OnDeleteSelfDelegate(AssetBundleRef abRef, bool unloadFlag);
        public delegate void Log_LoadedAssetBundleDelegate(string bundleName, string assetName);

        public static Log_LoadedAssetBundleDelegate LogLoadedAssetBundleCallback
        {
            get;
            set;
        }



        /// <summary>
        /// Unbounded pool shared by every AssetBundleRef; Recycle adds to it and Create takes from
        /// it.
        /// </summary>
        static Queue<AssetBundleRef> s_AssetBundleRefPool = new Queue<AssetBundleRef>();

        public static float s_EXPIRE_TIME = 5 * 60;


        /// <summary>
        /// A pooled object keeps its emptied dependency list, its isStatic value and the
        /// UnloadAssetBundleTrue flag set by Recycle; only the name and bundle are overwritten
        /// here.
        /// </summary>
        public static AssetBundleRef Create(string name, AssetBundle bundle)
        {
            if (s_AssetBundleRefPool.Count == 0)
                return new AssetBundleRef(name, bundle);

            AssetBundleRef abRef = s_AssetBundleRefPool.Dequeue();
            abRef.m_AssetBundleName = name;
            abRef.m_AssetBundle = bundle;

            return abRef;
        }

        static void Recycle(AssetBundleRef abRef)
        {
            //强制删除也在这,要想resume时清理掉一切引用
            abRef.unloadFlag = eUnLoadFlag.UnloadAssetBundleTrue;
            // Clearing the cached names matters because SetMainAsset and ClearMainAsset key the
            // main asset by m_AllAssetNames[0], so a reused object must fetch the new bundle's
            // names.
            abRef.m_IsComplete = false;
            abRef.m_AllAssetNames = null;
            s_AssetBundleRefPool.Enqueue(abRef);
        }

        public string id { get { return m_AssetBundleName; } }

        protected AssetBundleRef()
        {
        }

        protected AssetBundleRef(string name, AssetBundle bundle)
        {
            if (bundle == null)
            {
                Debug.LogError("AssetBundleRef() m_AssetBundle == null " + name);
            }
            m_AssetBundleName = name;
            m_AssetBundle = bundle;
        }
        ~AssetBundleRef()
        {
        }

        /// <summary>
        /// m_ReferencedCount is the count inherited from RefObject.
        /// </summary>
        protected void TryDeleteSelf()
        {
            if (m_ReferencedCount == 0)
                DeleteSelf();
        }

        protected override void DeleteSelf()
        {
            // Every flag except UnloadAssetBundleFalse, including DestroyAssetImmediate, yields
            // true for the callback.
            bool unloadFlag = m_UnloadFlag != eUnLoadFlag.UnloadAssetBundleFalse;
            m_MainAsset = null;
            // Only DestroyAssetImmediate destroys the cached assets; the true argument lets
            // DestroyImmediate remove assets and not just scene objects.
            if(m_UnloadFlag == eUnLoadFlag.DestroyAssetImmediate)
            {
                foreach (var it in m_Assets)
                {
                    Object.DestroyImmediate(it.Value, true);
                }
            }

            m_Assets.Clear();
            // The callback is invoked without a null check, so it must be assigned before any ref
            // reaches zero; it runs while m_AssetBundle is still set.
            OnDeleteSelfCallback(this, unloadFlag);
            
            m_AssetBundle = null;
            // Dependencies are released only after this bundle's callback has run, so the parent
            // is handed off before the bundles it uses can drop to zero.
            if (m_Dependencies != null)
            {
                foreach (var it in m_Dependencies)
                {
                    it.Release();
                }
                m_Dependencies.Clear();
            }

            Recycle(this);
        }

        /// <summary>
        /// Retains the holder so this ref owns one count on it, which DeleteSelf releases again.
        /// </summary>
        public void AddDependency(AssetBundleRef holder)
        {
            if (m_IsComplete)
            {
                Debug.LogError("AddDependency fuck up");
            }

            if (m_Dependencies == null)
                m_Dependencies = new List<AssetBundleRef>();

            holder.Retain();
            m_Dependencies.Add(holder);
        }

        /// <summary>
        /// Unlike AddDependency, this skips null and does not Retain. DeleteSelf still calls
        /// Release on every entry, so the holder passed in must already carry a count for this ref.
        /// </summary>
        public void LoadDependency(AssetBundleRef holder)
        {
            if (m_IsComplete)
            {
                Debug.LogError("LoadDependency fuck up");
            }

            if (m_Dependencies == null)
                m_Dependencies = new List<AssetBundleRef>();

            if (holder != null)
            {
                m_Dependencies.Add(holder);
            }
        }

        public void SetComplete()
        {
            m_IsComplete = true;
        }

        public bool IsComplete()
        {
            return m_IsComplete;
        }

        /// <summary>
        /// The names are fetched from the bundle once and cached until Recycle; m_AssetBundle must
        /// be set.
        /// </summary>
        public string[] GetAllAssetNames()
        {
            if (m_AllAssetNames == null)
                m_AllAssetNames = m_AssetBundle.GetAllAssetNames();

            return m_AllAssetNames;
        }

        public T LoadAsset<T>(string name) where T : Object
        {
            AssetUtils.MarkIO();
            return m_AssetBundle.LoadAsset<T>(name);
        }

        /// <summary>
        /// Caches every sprite by its name, with a later duplicate name overwriting an earlier one,
        /// then looks up assetName; returns null if no sprite had that name.
        /// </summary>
        public Sprite LoadSpriteFromArray(string assetName, Sprite[] assets)
        {
            for (int i = 0; i < assets.Length; ++i)
            {
                m_Assets[assets[i].name] = assets[i];
            }
            Sprite outSprite = null;
            if (GetAsset(assetName, out outSprite))
                return outSprite;
            return null;
        }

        public Object[] LoadAllAssets()
        {
            AssetUtils.MarkIO();
            return m_AssetBundle.LoadAllAssets();
        }

        public T[] LoadAllAssets<T>() where T : Object
        {
            AssetUtils.MarkIO();
            return m_AssetBundle.LoadAllAssets<T>();
        }

        public AssetBundleRequest LoadAssetAsync<T>(string name)
        {
            AssetUtils.MarkIO();
            return m_AssetBundle.LoadAssetAsync<T>(name);
        }

        public AssetBundleRequest LoadAllAssetsAsync()
        {
            AssetUtils.MarkIO();
            return m_AssetBundle.LoadAllAssetsAsync();
        }

        public AssetBundleRequest LoadAllAssetsAsync<T>()
        {
            AssetUtils.MarkIO();
            return m_AssetBundle.LoadAllAssetsAsync<T>();
        }


        #region IAssetRef 接口

        public string name { get { return m_AssetBundleName; } }

        public eUnLoadFlag unloadFlag
        {
            get { return m_UnloadFlag; }
            set { m_UnloadFlag = value; }
        }
        public bool isStatic { get; internal set; }

        public Object mainAsset { get { return m_MainAsset; } }

        public bool HasAssets { get { return m_Assets.Count > 0; } }

        /// <summary>
        /// Removes only the dictionary entry keyed by the first asset name; m_MainAsset itself
        /// stays set until DeleteSelf. Needs m_AllAssetNames to be filled.
        /// </summary>
        public void ClearMainAsset()
        {
            if (m_MainAsset != null)
            {
                m_Assets.Remove(m_AllAssetNames[0]);
            }
        }

        /// <summary>
        /// GetAllAssetNames must have run first, because the main asset is also cached under the
        /// bundle's first asset name.
        /// </summary>
        public void SetMainAsset(Object o)
        {
            m_MainAsset = o;
            m_Assets[m_AllAssetNames[0]] = m_MainAsset;
        }

        public void AddAsset(string name, Object o)
        {
            m_Assets[name] = o;
        }

        /// <summary>
        /// Returns true whenever the name is cached, even when the stored object is not a T and
        /// asset comes back null.
        /// </summary>
        public bool GetAsset<T>(string name, out T asset) where T : Object
        {
            Object childAsset = null;
            if (m_Assets.TryGetValue(name, out childAsset))
            {
                asset = childAsset as T;

                return true;
            }

            asset = null;
            return false;
        }


        protected Dictionary<string, Object> m_Assets = new Dictionary<string, Object>();

        #endregion

        /// <summary>
        /// Reaches only the direct dependencies. It sets their flag instead of calling this method
        /// on them, so deeper dependencies keep their own flags.
        /// </summary>
        public void MarkUnloadFalse()
        {
            m_UnloadFlag = eUnLoadFlag.UnloadAssetBundleFalse;

            if (m_Dependencies is null)
                return;

            foreach(var it in m_Dependencies)
            {
                it.unloadFlag = eUnLoadFlag.UnloadAssetBundleFalse;
            }
        }


        /// <summary>
        /// Each entry is released once in DeleteSelf.
        /// </summary>
        protected List<AssetBundleRef> m_Dependencies;
        public string m_AssetBundleName;

        string[] m_AllAssetNames;

        
        bool m_IsComplete;

        protected eUnLoadFlag m_UnloadFlag;
        protected Object m_MainAsset;

        public static OnDeleteSelfDelegate OnDeleteSelfCallback;
        public AssetBundle m_AssetBundle;

    }
}
