// Stand-in for DragonBones' UnityFactory as the game forked it (data loading): it loads an armature's
// data (a data asset per bundle) through the game's asset loader, once for all requests of that bundle.
using System.Collections.Generic;
using AssetBundleSystem;
using AssetBundleSystem.Loader;
using UnityEngine;

namespace DragonBones
{
    public partial class UnityFactory
    {
        readonly Dictionary<string, List<DragonDataLoadReq>> m_DataWaiting = new Dictionary<string, List<DragonDataLoadReq>>();

        public void LoadDragonDataAsset(DragonDataLoadReq req)
        {
            string bundle = req.SlotInfo.slotInfo.abName;
            UnityDragonBonesDataHolder holder;
            if (m_Holders.TryGetValue(bundle, out holder))
            {
                req.MarkFinish(true, holder);
                return;
            }
            List<DragonDataLoadReq> waiting;
            if (m_DataWaiting.TryGetValue(bundle, out waiting))
            {
                waiting.Add(req);
                return;
            }
            m_DataWaiting.Add(bundle, new List<DragonDataLoadReq> { req });
            AssetLoader.LoadAsset<UnityDragonBonesData>(new object[] { bundle, req.SlotInfo.slotInfo.dragonBonesName }, bundle, null,
                false, 0, OnDataLoaded, null, eABLoadPriority.Low);
        }

        void OnDataLoaded(object[] args, UnityDragonBonesData asset, IAssetRef assetRef)
        {
            string bundle = (string)args[0];
            string name = (string)args[1];
            List<DragonDataLoadReq> waiting;
            if (!m_DataWaiting.TryGetValue(bundle, out waiting))
            {
                return;
            }
            m_DataWaiting.Remove(bundle);
            if (asset == null || asset.dragonBonesJSON == null)
            {
                Debug.LogError("[DragonBones] load " + bundle + " failed");
                foreach (DragonDataLoadReq req in waiting)
                {
                    req.MarkFinish(false, null);
                }
                return;
            }
            LoadDragonBonesData(asset.dragonBonesJSON, name);
            foreach (UnityDragonBonesData.TextureAtlas atlas in asset.textureAtlas)
            {
                if (atlas != null && atlas.textureAtlasJSON != null)
                {
                    LoadTextureAtlasData(atlas.textureAtlasJSON, atlas.texture, name);
                }
            }
            UnityDragonBonesDataHolder holder = new UnityDragonBonesDataHolder(bundle, assetRef);
            m_Holders[bundle] = holder;
            m_HolderDataNames[bundle] = name;
            foreach (DragonDataLoadReq req in waiting)
            {
                req.MarkFinish(true, holder);
            }
        }

        public void CancelReq(DragonDataLoadReq req)
        {
            foreach (List<DragonDataLoadReq> waiting in m_DataWaiting.Values)
            {
                waiting.Remove(req);
            }
        }

        partial void ClearDataWaiting()
        {
            m_DataWaiting.Clear();
        }
    }
}
