/*
 * Carries the new config's effect list through the recipe and hands it to the owner's LoadEffect
 * in OnLoadFinish. It waits on nothing, so OnLoadStart marks it done.
 */
namespace ActorSystem
{
    using UnityEngine;
    using System.Collections.Generic;
    using Pools;
    using AssetBundleSystem;

    public sealed class AttachmentSlotEffectLoader : AttachmentSlotAssetLoader, IRecyclable
    {
        private List<ConfigData.strIntData> m_EffectList = null;

        public override void Recycle()
        {
            // Drops the reference to the config's list before the instance goes back to the pool.
            m_EffectList = null;
            AttachmentSlotAssetLoaderPool.Recycle(this);
        }

        public override void Unload()
        {

        }

        public override void OnLoadStart(AttachmentSlotAssetLoaderRecipe recipe)
        {
            m_IsDone = true;
        }

        public override void OnLoadFinish(AttachmentSlotAssetLoaderRecipe recipe)
        {
            owner.LoadEffect(m_EffectList);
        }

        public void SetLoadEffectData(List<ConfigData.strIntData> effectList)
        {
            m_EffectList = effectList;
        }
    }
}
