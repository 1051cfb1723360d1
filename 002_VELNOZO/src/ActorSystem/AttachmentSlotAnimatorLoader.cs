/*
 * Loads a RuntimeAnimatorController from an asset bundle for an attachment slot and hands it to
 * the owning slot once the recipe finishes. LoadAnimator starts the request at high priority.
 * OnAnimatorCtrlLoaded stores the result and marks the loader done, so the recipe coroutine can
 * move on. OnLoadFinish then passes the controller, together with the loader's asset reference, to
 * the owner.
 */
namespace ActorSystem
{
    using UnityEngine;
    using Pools;
    using AssetBundleSystem;
    using AssetBundleSystem.Loader;

    public sealed class AttachmentSlotAnimatorLoader : AttachmentSlotAssetLoader, IRecyclable
    {
        private RuntimeAnimatorController m_LoadedAnimatorController;
        /// <summary>
        /// Created on the first LoadAnimator call and kept across pool reuse; Unload clears it but
        /// does not discard it.
        /// </summary>
        private AssetRefLoaderGeneric<RuntimeAnimatorController> m_AnimatorLoader;


        public override void Recycle()
        {
            AttachmentSlotAssetLoaderPool.Recycle(this);
        }

        public override void Unload()
        {
            if (m_LoadedAnimatorController)
            {
                m_LoadedAnimatorController = null;
            }

            if (m_AnimatorLoader != null)
            {
                m_AnimatorLoader.Clear();
            }
        }

        public override void OnLoadFinish(AttachmentSlotAssetLoaderRecipe recipe)
        {
            RuntimeAnimatorController animator = this.m_LoadedAnimatorController;
            // The field is cleared before the hand-off, so a later Unload during recycling no
            // longer refers to a controller the owner now holds.
            m_LoadedAnimatorController = null;
            owner.OnAnimatorLoadFinish(animator, m_AnimatorLoader.assetRef);
        }

        public void LoadAnimator(string assetbundleName)
        {
            if (m_AnimatorLoader == null)
            {
                m_AnimatorLoader = new AssetRefLoaderGeneric<RuntimeAnimatorController>();
            }
            m_AnimatorLoader.LoadAsset(assetbundleName, null, OnAnimatorCtrlLoaded, null, AttachmentSlotAssetLoader.animatorLoaderSyncLoadFlag, 0, eABLoadPriority.VERY_HIGH);
        }

        private void OnAnimatorCtrlLoaded(object[] args, RuntimeAnimatorController prefab)
        {
            // A missing controller still sets m_IsDone, so the recipe coroutine does not keep
            // waiting on this loader.
            if (!prefab)
            {
                this.m_IsDone = true;
                return;
            }

            m_LoadedAnimatorController = prefab;

            this.m_IsDone = true;
        }
    }
}
