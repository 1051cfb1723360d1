/*
 * Holds the result of a skin mesh combine for the owning slot. OnCombineFinish stores the combined
 * AttachmentBehavior and marks the loader done. On finish, the owner's current skin attachment is
 * unloaded before the new one, which may be null, is assigned.
 */
namespace ActorSystem
{
    using UnityEngine;
    using Pools;
    using AssetBundleSystem;
    using AssetBundleSystem.Loader;

    public sealed class AttachmentSlotSkinMeshCombineLoader : AttachmentSlotAssetLoader, IRecyclable
    {
        private AttachmentBehavior m_LoadedAttachmentBehavior;

        public override void Recycle()
        {
            AttachmentSlotAssetLoaderPool.Recycle(this);
        }

        public override void Unload()
        {
            m_LoadedAttachmentBehavior = null;
        }

        public override void OnLoadFinish(AttachmentSlotAssetLoaderRecipe recipe)
        {
            owner.UnloadSkinAttachment();
            owner.skinAttachmentBehavior = m_LoadedAttachmentBehavior;
        }

        public override void OnLoadStart(AttachmentSlotAssetLoaderRecipe recipe)
        {
        }

        private void OnCombineFinish(AttachmentBehavior newSkin, bool skeletonHasChanged)
        {
            m_LoadedAttachmentBehavior = newSkin;
            m_IsDone = true;
        }
    }
}
