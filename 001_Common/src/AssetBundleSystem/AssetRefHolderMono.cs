/*
 * Lets a component own an asset ref for its lifetime and releases it through the inner holder when
 * the component is destroyed.
 */
using UnityEngine;


namespace AssetBundleSystem
{
    public class AssetRefHolderMono : MonoBehaviour
    {

        protected AssetRefHolder m_assetRefHolder = new AssetRefHolder();
        public IAssetRef assetRef
        {
            get
            {
                return m_assetRefHolder.assetRef;
            }
            set
            {
                m_assetRefHolder.assetRef = value;
            }
        }



        protected virtual void OnDisable()
        {
            
        }

        protected virtual void OnDestroy()
        {
            m_assetRefHolder.Dispose();
            // After this, the assetRef property can no longer be used.
            m_assetRefHolder = null;
        }

    }

}
