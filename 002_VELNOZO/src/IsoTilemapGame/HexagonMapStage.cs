/*
 * Loads a stage prefab from an asset bundle, keeps one instantiated copy under root, and holds the
 * loader's asset reference through the AssetRefHolderMono base. Load starts the request.
 * OnLoadFinish replaces any previous copy, turns on the manager's two cameras and stores the new
 * reference. DoDestroy removes the copy and drops the reference.
 */
using AssetBundleSystem;
using AssetBundleSystem.Loader;
using UnityEngine;

namespace IsoTilemapGame
{
    public class HexagonMapStage : AssetRefHolderMono
    {
        public Transform root;

        protected string m_StageAb = null;
        protected GameObject m_StageGo = null;

        public void Load(string assetBundleName)
        {
            AssetLoader.LoadAssetAsGameObject(new object[] {assetBundleName}, assetBundleName, null, true, 0,OnLoadFinish);
        }

        void OnLoadFinish(object[] key, GameObject go, IAssetRef newassetRef)
        {
            if (m_assetRefHolder == null)
            {
                // this may happen, when request this mono call back, while the mono is detroyed.
                return ;
            }
                
            if (m_StageGo != null)
            {
                GameObject.DestroyImmediate(m_StageGo);
                m_StageGo = null;
            }
            
            if (go != null)
            {
                m_StageGo = Object.Instantiate(go);
                // Passing false keeps the prefab's local position, rotation and scale relative to
                // root instead of its world placement.
                m_StageGo.transform.SetParent(root, false);
            }
            
            // The cameras are enabled even when no GameObject arrived.
            HexagonMapManager.Instance().GetCamera().gameObject.SetActive(true);
            HexagonMapManager.Instance().GetBgCamera().gameObject.SetActive(true);

            this.assetRef = newassetRef;
        }

        // Destroy All Stage
        public void DoDestroy()
        {
            Object.DestroyImmediate(m_StageGo);
            m_StageGo = null;
            this.assetRef = null;
        }
    }
}
