/*
 * Loads one prefab from an asset bundle once and hands out scene instances of it, reusing ones
 * returned earlier. Callers that ask while the load is running are queued and all called back when
 * it completes; later callers are called back at once. Create may only be called after the prefab
 * has loaded.
 */
using AssetBundleSystem;
using System;
using System.Collections.Generic;
using UnityEngine;

using Common;

namespace XianJie
{
    public class XJIslandPool
    {
        GameObject prefab;
        IAssetRef assetRef;


        Stack<XJSceneObject> sceneObjects = new Stack<XJSceneObject>();

        protected Transform cacheRoot;
        protected Transform sceneRoot;
        public bool IsLoading = false;
        public bool IsLoadFinih = false;

        /// <summary>
        /// Callbacks waiting for the load; cleared after they run and by finish.
        /// </summary>
        public List<Action<XJIslandPool>> m_LoadFinshCall = new List<Action<XJIslandPool>>();

        public void Init(Transform sceneRoot, Transform cacheRoot)
        {
            this.sceneRoot = sceneRoot;
            this.cacheRoot = cacheRoot;
        }

        /// <summary>
        /// Releases the retained bundle reference; instances already handed out are not touched.
        /// </summary>
        public void finish() 
        {
            if (assetRef != null)
            {
                assetRef.Release();
                assetRef = null;
            }

            m_LoadFinshCall.Clear();
        }

        public void LoadIsland(string abName, Action<XJIslandPool> loadFinish)
        {
            if (IsLoadFinih)
            {
                if (loadFinish != null)
                {
                    loadFinish(this);
                }
            }
            else
            {
                if (IsLoading)
                { 
                    // A load is already running, so the callback is just queued. A null callback
                    // is queued but skipped when the queue is called.
                    m_LoadFinshCall.Add(loadFinish);
                }
                else
                {
                    IsLoading = true;
                    m_LoadFinshCall.Add(loadFinish);
                    AssetBundleSystem.Loader.AssetLoader.LoadAssetAsGameObject(null, abName, null, true, 0, OnLoaded);
                }
            }
        
        }

        /// <summary>
        /// Only a non-null prefab marks the load finished and flushes the queue.
        /// </summary>
        void OnLoaded(object[] args, GameObject sp, IAssetRef assetRef)
        {
            if (sp != null)
            {
                IsLoadFinih = true;
                prefab = sp;

                this.assetRef = assetRef;
                // Retained so the asset stays loaded while this pool may still instantiate from
                // it; finish releases it.
                this.assetRef.Retain();

                foreach (var item in m_LoadFinshCall)
                {
                    if (item != null)
                    {
                        item(this);
                    }
                }
                m_LoadFinshCall.Clear();
            }
        }

        public XJSceneObject Create()
        {
            XJSceneObject obj = null;
            if (sceneObjects.Count > 0)
            {
                obj = sceneObjects.Pop();
            }
            else
            {
                // Needs the prefab set in OnLoaded. If the instantiated root lacks XJSceneObject,
                // null is returned.
                obj = GameObject.Instantiate(prefab).GetComponent<XJSceneObject>();
                if (obj == null)
                {
                    Debug.LogError("仙界装饰物" + prefab.name+ "没有添加控制脚本【XJSceneObject】");
                    return null;
                }
            }

            obj.transform.SetParent(sceneRoot);
            return obj;
        }

        /// <summary>
        /// Returned objects are only moved under cacheRoot, not deactivated.
        /// </summary>
        public void EnterToPool(XJSceneObject obj)
        {
            obj.transform.SetParent(cacheRoot);
            sceneObjects.Push(obj);
        }
    }
}
