/*
 * Loads a single asset of type T0 into the one reference slot of AssetRefHolder. LoadAsset and
 * LoadAssetBundle store the caller's callback, increment m_loadSessionID and send {sessionID,
 * userArgs} as the load arguments. OnAssetRefLoaded drops a result if the holder is destroyed, no
 * callback is pending, or a newer load has started; otherwise it stores the reference and calls
 * the callback once. Example: two LoadAsset calls send ids 1 and 2, and the result for 1 is
 * discarded. The GameObject and Material subclasses only fix T0.
 */
using System;
using UnityEngine;

namespace AssetBundleSystem.Loader
{
    public class AssetRefLoaderGeneric<T0> : AssetRefHolder where T0 : UnityEngine.Object
    {
        protected int m_loadSessionID;

        protected LoadAssetCallback<T0> m_callback;

        protected void OnAssetRefLoaded(object[] args, T0 result, IAssetRef newAssetRef)
        {
            if (m_isDestroyed || m_callback == null)
                return;
            int sessionID = (int) args[0];
            if (m_loadSessionID != sessionID)
                return;
            assetRef = newAssetRef;
            // The caller's own args are handed back unchanged as the callback's first parameter.
            object[] userArgs = (object[]) args[1];
            OnAssetLoaded(userArgs, result);
        }

        public void LoadAsset(string assetbundleName, string assetName, LoadAssetCallback<T0> callback,
            object[] args = null, bool syncLoad = true, int cacheGroup = 0,
            eABLoadPriority priority = eABLoadPriority.eMid)
        {
            m_callback = callback;
            object[] loadArgs = new object[2];
            loadArgs[0] = ++m_loadSessionID;
            loadArgs[1] = args;

            AssetLoader.LoadAsset<T0>(loadArgs, assetbundleName, assetName, syncLoad, cacheGroup,
                OnAssetRefLoaded, null, priority);
        }

        /// <summary>
        /// 加载AB包，已持有同名AB时直接返回true
        /// </summary>
        /// <param name="assetbundleName"></param>
        /// <param name="callback"></param>
        /// <param name="args"></param>
        /// <param name="syncLoad"></param>
        public bool LoadAssetBundle(string assetbundleName, LoadAssetCallback<T0> callback, object[] args = null,
            bool syncLoad = true, int cacheGroup = 0, eABLoadPriority priority = eABLoadPriority.eMid)
        {
            // When the held reference's name matches the bundle, it returns true without loading,
            // and the callback is neither stored nor called.
            if (this.m_IAssetRef != null && m_IAssetRef.name == assetbundleName)
            {
                return true;
            }

            m_callback = callback;
            object[] loadArgs = new object[2];
            loadArgs[0] = ++m_loadSessionID;
            loadArgs[1] = args;

            // A null asset name loads the bundle itself; the result is delivered through the same
            // session check.
            AssetLoader.LoadAsset<T0>(loadArgs, assetbundleName, null, syncLoad, cacheGroup,
                OnAssetRefLoaded, null, priority);
            return false;
        }

        protected virtual void OnAssetLoaded(object[] args, T0 prefab)
        {
            // The callback is cleared before it is invoked, so a new LoadAsset started inside the
            // callback keeps its own callback.
            var callback = m_callback;
            m_callback = null;
            callback(args, prefab);
        }

        public void Clear()
        {
            Cleanup();
        }

        protected virtual void Cleanup()
        {
            // A null callback makes OnAssetRefLoaded drop any result still in flight.
            m_callback = null;
            assetRef = null;
        }
    }

    /*****************************************************************************/
    public class AssetRefGameObjectLoader : AssetRefLoaderGeneric<GameObject>
    {
    }

    /*****************************************************************************/
    public class AssetRefMaterialLoader : AssetRefLoaderGeneric<Material>
    {
    }

    /*****************************************************************************/
}
