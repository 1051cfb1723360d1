/*
 * Holds a main asset set directly, with no bundle behind it, and stays alive however its reference
 * count changes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Common;
using System;

namespace AssetBundleSystem
{
    /// <summary>
    /// 不是直接来自AB，眼AssetBundleRef不想关
    /// </summary>
    public class DummyAssetRef : AssetBundleRef
    {
        /// <summary>
        /// Uses the empty base constructor, so no bundle is required and no missing-bundle error is
        /// logged.
        /// </summary>
        public DummyAssetRef( string name)
            : base()
        {
            m_AssetBundleName = name;
        }

        public void SetDummyMainAsset(UnityEngine.Object o)
        {
            m_MainAsset = o;
        }

        /// <summary>
        /// Left empty, so reaching zero references does not clear assets, call
        /// OnDeleteSelfCallback, release dependencies or return this object to the pool.
        /// </summary>
        protected override void DeleteSelf()
        {
        }
    }
}
