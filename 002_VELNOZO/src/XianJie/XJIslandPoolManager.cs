/*
 * Keeps one island pool per asset bundle name. Each pool is created on first request with the
 * shared scene and cache roots, and Finish releases them all.
 */
using System.Collections.Generic;
using UnityEngine;
using Common;
using AssetBundleSystem;
using System;
using ConfigData;

namespace XianJie
{
    public class XJIslandPoolManager
    {
        protected Dictionary<string, XJIslandPool> m_PoolMap = new Dictionary<string, XJIslandPool>();
        Transform m_Root;
        Transform m_CacheRoot;


        public void Init(Transform sceneRoot, Transform cacheRoot)
        {
            m_Root = sceneRoot;
            m_CacheRoot = cacheRoot;
        }

        public void Finish() 
        {
            foreach (var item in m_PoolMap.Values)
            {
                item.finish();
            }

            m_PoolMap.Clear();
        }

        /// <summary>
        /// Init must run first, since a new pool captures the roots when it is created. A repeated
        /// name reuses the existing pool and its loaded prefab.
        /// </summary>
        public void LoadIsland(string abName, Action<XJIslandPool> loadFinish)
        {
            XJIslandPool pool = null;
            if (m_PoolMap.TryGetValue(abName, out pool) == false)
            {
                pool = new XJIslandPool();
                pool.Init(m_Root, m_CacheRoot);
           
                m_PoolMap.Add(abName, pool);
            }

            pool.LoadIsland(abName, loadFinish);
        }

    }
}
