/*
 * Component wrapper that exposes a public AssetMultiRefHolder and forwards Sleeping and the add,
 * replace and unload calls to it. On destroy the holder is disposed, which releases every
 * reference, and the field is set to null. Any forwarded call made after OnDestroy therefore
 * throws NullReferenceException.
 */
using UnityEngine;

namespace AssetBundleSystem.Loader
{
    public class AssetMultiRefHolderMono : MonoBehaviour
    {
        public AssetMultiRefHolder m_assetRefHolder = new AssetMultiRefHolder();

        public bool Sleeping
        {
            get { return this.m_assetRefHolder.Sleeping; }
            set { this.m_assetRefHolder.Sleeping = value; }
        }

        public void AddAssetRef(int instanceID, IAssetRef assetRef)
        {
            this.m_assetRefHolder.AddAssetRef(instanceID, assetRef);
        }

        public virtual void UnloadAssetRef()
        {
            this.m_assetRefHolder.UnloadAssetRef();
        }

        public virtual void UnloadAssetRef(int instanceID)
        {
            this.m_assetRefHolder.UnloadAssetRef(instanceID);
        }

        public void ReplaceAssetRef(int instanceID, IAssetRef assetRef)
        {
            this.m_assetRefHolder.ReplaceAssetRef(instanceID, assetRef);
        }

        protected virtual void OnDestroy()
        {
            this.m_assetRefHolder.Dispose();
            this.m_assetRefHolder = null;
        }
    }
}
