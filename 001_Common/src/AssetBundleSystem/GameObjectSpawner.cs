/*
 * Spawns pooled GameObjects for one pool name and passes only the result of the most recent
 * request to the caller's callback. Each request gets a new session number; older results, and any
 * result after Reset, are despawned instead.
 */
using AssetBundleSystem.Loader;
using PoolSystem;
using UnityEngine;

namespace AssetBundleSystem
{
    public class GameObjectSpawner
    {
        public delegate void OnNeedDownloadDelegate(bool flag);

        public string m_poolname = "";
        protected int m_LoadSessionID = 0;
        protected LoadSpawnPoolCallback m_Callback;
        protected OnNeedDownloadDelegate m_NeedDownloadCallback;
        public GameObjectSpawner(string poolName)
        {
            m_poolname = poolName;
        }
        public void SetCallback(LoadSpawnPoolCallback callback)
        {
            m_Callback = callback;
        }

        public void SetNeedDownloadCallback(OnNeedDownloadDelegate handler)
        {
            m_NeedDownloadCallback = handler;
        }

        public void Reset()
        {
            m_Callback = null;
            m_NeedDownloadCallback = null;
        }
        public void Destroy()
        {
            Reset();
        }
        public void SpawnGameObject(string assetbundleName, string assetName = null, object[] args = null
            , bool syncLoad = true, int cacheGroup = 0, eABLoadPriority priority = eABLoadPriority.eMid)
        {
            // The caller's args are wrapped with the session number and unwrapped again in
            // OnSpawnAssetFinish.
            int loadSessionID = ++m_LoadSessionID;            
            AssetPoolLoader.SpawnGameObject(new object[] { loadSessionID, args }, m_poolname, assetbundleName, assetName, syncLoad
                , OnSpawnAssetFinish, OnNeedDownloadCallback, priority);
        }

      
        private void OnSpawnAssetFinish(object[] args, PooledAsset asset)
        {
            int loadSessionID = (int)args[0];
            // Example: two requests get sessions 1 and 2. If session 1 finishes afterwards, 2
            // differs from 1 and its asset is despawned.
            if (m_LoadSessionID != loadSessionID || m_Callback == null)
            {
                asset.Despawn();
                return;
            }
            args = (object[])args[1];
            // Sends false when the spawn finishes, pairing with the true sent while a download is
            // needed.
            if (m_NeedDownloadCallback != null)
                m_NeedDownloadCallback(false);

            m_Callback(args, asset);
       
        }

        private void OnNeedDownloadCallback()
        {
            if (m_NeedDownloadCallback is null || m_Callback is null)
                return;
            m_NeedDownloadCallback(true);
        }
    }
}
