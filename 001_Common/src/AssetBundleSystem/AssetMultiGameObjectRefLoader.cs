/*
 * Loads GameObject assets for several integer keys at once and delivers only the newest result for
 * each key. Each LoadGameObject call stamps the key with a new session number in m_loadingEntry.
 * OnAssetRefLoaded drops a result whose session is no longer current and releases the asset ref if
 * the key was unloaded in the meantime. Otherwise it stores the ref through ReplaceAssetRef and
 * then calls OnGameObjectLoaded. While the holder is Sleeping or destroyed, results are ignored.
 */
using AssetBundleSystem.Loader;
using UnityEngine;
using UnityEngine.SceneManagement;
using Common;
using PoolSystem;
using System.Collections.Generic;

namespace AssetBundleSystem
{
    public class AssetMultiGameObjectRefLoader : AssetMultiRefHolder
    {
        private int m_loadSessionID;
        protected LoadAssetMultiCallback<GameObject> m_callback;
        /// <summary>
        /// Holds the latest callback for each key; a newer load for the same key replaces it.
        /// </summary>
        private Dictionary<int, LoadAssetMultiCallback<GameObject>> m_callbacks = new Dictionary<int, LoadAssetMultiCallback<GameObject>>();

        public void LoadGameObject(string assetbundleName, string assetName, int id, LoadAssetMultiCallback<GameObject> callback
            ,bool syncLoad = true, int cache = 0, eABLoadPriority priority = eABLoadPriority.eMid)
        {
            int loadSessionID = ++m_loadSessionID;
            m_loadingEntry[id] = loadSessionID;   
            m_callback = callback;
            m_callbacks[id] = callback;
            AssetLoader.LoadAssetAsGameObject
                (
                    new object[] { loadSessionID ,id},
                    assetbundleName,
                    assetName,
                    syncLoad,
                    cache,
                    OnAssetRefLoaded,
                    null,
                    priority
                );
        }
              

        protected void OnAssetRefLoaded(object[] args, GameObject result, IAssetRef newAssetRef)
        {
            // A result ignored here leaves its callback entry in m_callbacks.
            if(m_isDestroyed || Sleeping)
            {
                return;
            }
            int loadSessionID = (int)args[0];
            int id = (int)args[1];
            LoadAssetMultiCallback<GameObject> callback;
            if (!m_callbacks.TryGetValue(id, out callback) || callback is null)
                return;
            int currLoadSessionID = 0;
            bool isRemove = false;
            // Example: key 5 is loaded with session 3 and then session 4. When session 3
            // completes, the stored 4 differs, so the method returns and waits for session 4.
            if(m_loadingEntry.TryGetValue(id,out currLoadSessionID))
            {
                if (currLoadSessionID != loadSessionID)
                {
                    return;
                }
            }
            else
            {
                // No entry means Unload(id) ran after the load started.
                isRemove = true;
            }
            //如果unload则直接删除，否则替换loadref
            if (isRemove)
            {
                m_callbacks.Remove(id);
                UnloadAssetRef(id);
            }
            else
            {
                m_callbacks.Remove(id);
                // OnGameObjectLoaded reads and clears m_callback, so this key's callback is put
                // there right before the call.
                m_callback = callback;
                ReplaceAssetRef(id, newAssetRef);
                OnGameObjectLoaded(id, result);

            }


        }

        /// <summary>
        /// Overrides must take the callback from m_callback. It is cleared before the callback
        /// runs, so a load started inside the callback keeps its own m_callback.
        /// </summary>
        protected virtual void OnGameObjectLoaded(int key, GameObject prefab)
        {
            var temp = m_callback;
            m_callback = null;
            temp(key,prefab);
        }

        protected Dictionary<int, int> m_loadingEntry = new Dictionary<int, int>();

        public void Unload(int id)
        {
            m_loadingEntry.Remove(id);
            UnloadAssetRef(id);
        }

        public override void OnDespawn()
        {
            this.Sleeping = true;
            base.OnDespawn();
        }

        public void OnRespawn()
        {
            this.Sleeping = false;
        }

    }
}
