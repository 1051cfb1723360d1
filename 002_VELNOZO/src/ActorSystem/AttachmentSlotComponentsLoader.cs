/*
 * Forwards component IDs to the owner's model builder as soon as the load is prepared. It has no
 * asset of its own, so OnLoadStart marks it done at once and OnLoadFinish does nothing.
 */
namespace ActorSystem
{
    using UnityEngine;
    using System.Collections.Generic;
    using Pools;
    using AssetBundleSystem;

    public sealed class AttachmentSlotComponentsLoader : AttachmentSlotAssetLoader, IRecyclable
    {
        public void LoadCommonComponents(List<int> componets)
        {
            this.owner.modelBuilder.RequestLoadCommonComponents(componets);
        }

        public override void Recycle()
        {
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

        }
    }
}
