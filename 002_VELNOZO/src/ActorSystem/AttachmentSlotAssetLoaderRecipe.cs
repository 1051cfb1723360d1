/*
 * Builds and runs the set of loaders needed to switch an attachment slot from one configuration to
 * another. PrepareLoader compares the old and new configs and removes effects and components the
 * old one had. It then creates a loader for each part that has to change and starts most of their
 * loads immediately. StartLoadCoroutine waits on the loaders one after another. In normal mode it
 * then calls OnLoadFinish on each in list order, recycles them and notifies the owner; preload
 * mode only waits and reports. OnRecycle stops a running coroutine and recycles any loaders still
 * held.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AssetBundleSystem;
using Pools;
using System.IO;
using AssetBundleSystem.Loader;

namespace ActorSystem
{
    public sealed class AttachmentSlotAssetLoaderRecipe : Pools.IRecyclable
    {
        /// <summary>
        /// Loaders in the order they were added: model, mesh or skin combine, material, animator,
        /// effects, components, then any added by onCustomLoadAction. OnLoadFinish runs in this
        /// same order.
        /// </summary>
        private List<AttachmentSlotAssetLoader> m_LoaderList = new List<AttachmentSlotAssetLoader>();
        private bool m_NeedToLoadModel = false;
        private bool m_NeedToLoadMesh = false;

        /// <summary>
        /// Combine IDs handed in by PrepareLoader; cleared on recycle.
        /// </summary>
        private int[] m_SkinMeshIDArray;

        /// <summary>
        /// Invoked at the end of PrepareLoader with the loader list, so a caller can add its own
        /// loaders before the count decides the return value.
        /// </summary>
        public Action<List<AttachmentSlotAssetLoader>> onCustomLoadAction { get; set; }
        public bool preload { get; set; }

        private Coroutine m_LoadCoroutine;

        /// <summary>
        /// The coroutine is stopped first so it cannot touch loaders while they are being recycled.
        /// Loaders remain in the list after a preload or an interrupted load, which is why they are
        /// recycled here.
        /// </summary>
        public void OnRecycle()
        {
            if (m_LoadCoroutine != null)
            {
                CoroutineRunner.StopCoroutine(m_LoadCoroutine);
                m_LoadCoroutine = null;
            }

            for (int i = 0; i < m_LoaderList.Count; ++i)
            {
                m_LoaderList[i].Recycle();
            }
            m_LoaderList.Clear();

            m_NeedToLoadModel = false;
            m_NeedToLoadMesh = false;
            m_SkinMeshIDArray = null;

            onCustomLoadAction = null;
        }

        /// <summary>
        /// PrepareLoader must have filled the loader list first. The coroutine handle is kept so
        /// OnRecycle can stop it.
        /// </summary>
        public void StartLoadCoroutine(AttachmentSlot owner)
        {
            if (this.preload)
            {
                m_LoadCoroutine = CoroutineRunner.StartCoroutine(LoadCoroutinePreload_Impl(owner));
            }
            else
            {
                m_LoadCoroutine = CoroutineRunner.StartCoroutine(LoadCoroutine_Impl(owner));
            }
        }

        /// <summary>
        /// Returns false when no loader was added, meaning there is nothing to wait for. Example:
        /// old and new configs share bundle "a", skin "s" and the same material, so model, skin and
        /// material are all skipped. If only the skin name changed, both the mesh and the material
        /// are loaded, even though the material name is unchanged.
        /// </summary>
        public bool PrepareLoader(ConfigData.IAttachment oldconfig, ConfigData.IAttachment newconfig, int[] skinMeshCombineID, AttachmentSlot owner)
        {
            string abname = newconfig.GetABName();
            string skinName = newconfig.GetSkinName();
            string matName = newconfig.GetMatName();
            string animName = newconfig.GetAnimName();
            bool needToLoadModel = !string.IsNullOrEmpty(abname);
            bool needToLoadMat = !string.IsNullOrEmpty(matName);
            bool needToLoadSkin = !string.IsNullOrEmpty(skinName);
            bool needToLoadAnim = !string.IsNullOrEmpty(animName);
            bool shouldModifyBone = false;

            if (oldconfig != null)
            {
                // With a different bundle name, every non-empty part of the new config is loaded.
                if (oldconfig.GetABName() == abname)
                {
                    needToLoadModel = false;

                    if (needToLoadSkin && oldconfig.GetSkinName() == skinName)
                    {
                        needToLoadSkin = false;
                    }

                    // The material is skipped only when the skin is not being reloaded; a skin
                    // load always sends the material through again.
                    if (!needToLoadSkin && needToLoadMat && oldconfig.GetMatName() == matName)
                    {
                        needToLoadMat = false;
                    }

                    if (needToLoadAnim && oldconfig.GetAnimName() == animName)
                    {
                        needToLoadAnim = false;
                    }
                }
                else
                {
                    needToLoadModel = true;
                }

                // Old effects and components are removed here, before any new load starts,
                // whatever the new config contains.
                var oldEffectLoaderList = oldconfig.GetEffects();
                if (oldEffectLoaderList != null && oldEffectLoaderList.Count > 0)
                {
                    owner.DestroyEffects();
                }

                var oldComponents = oldconfig.GetComponents();
                if (oldComponents != null && oldComponents.Count > 0)
                {
                    owner.RemoveCommonAttachments(oldComponents);
                    // Collected into the single MarkRuntimeMainRendererListDirty call near the end
                    // of this method.
                    shouldModifyBone = true;
                }
            }

            if (needToLoadModel)
            {
                m_NeedToLoadModel = true;
                AttachmentSlotAssetLoaderPool.AddModelLoader(this, owner).LoadModel(abname, owner.enableLoadingEffect);
                shouldModifyBone = true;
            }

            // A combine ID array takes precedence over a skin name; the combine loader is added
            // here without a load call.
            if (skinMeshCombineID != null)
            {
                m_NeedToLoadMesh = true;
                AttachmentSlotAssetLoaderPool.AddSkinMeshCombineLoader(this, owner);
                m_SkinMeshIDArray = skinMeshCombineID;
                shouldModifyBone = true;
            }
            else if (needToLoadSkin)
            {
                AttachmentSlotAssetLoaderPool.AddMeshLoader(this, owner).LoadMesh(skinName);
                m_NeedToLoadMesh = true;
                shouldModifyBone = true;
            }

            if (needToLoadMat)
            {
                string matFileName = Path.GetFileNameWithoutExtension(matName);
                // The config decides whether the material name refers to a MaterialListAsset or a
                // single Material.
                if (newconfig.IsMaterialListAsset())
                {
                    AttachmentSlotAssetLoaderPool.AddMaterialListLoader(this, owner).LoadMaterial(matName);
                }
                else
                {
                    AttachmentSlotAssetLoaderPool.AddMaterialLoader(this, owner).LoadMaterial(matName);
                }
            }

            if (needToLoadAnim)
            {
                AttachmentSlotAssetLoaderPool.AddAnimatorLoader(this, owner).LoadAnimator(animName);
            }

            var newEffectLoaderList = newconfig.GetEffects();
            if (newEffectLoaderList != null && newEffectLoaderList.Count > 0)
            {
                var effectLoader = AttachmentSlotAssetLoaderPool.AddEffectLoader(this, owner);
                effectLoader.SetLoadEffectData(newEffectLoaderList);
            }

            var newComponents = newconfig.GetComponents();
            if (newComponents != null && newComponents.Count > 0)
            {
                var componentLoader = AttachmentSlotAssetLoaderPool.AddComponentsLoader(this, owner);
                componentLoader.LoadCommonComponents(newComponents);
            }

            if (shouldModifyBone)
            {
                owner.MarkRuntimeMainRendererListDirty();
            }

            if (onCustomLoadAction != null)
            {
                onCustomLoadAction(m_LoaderList);
            }

            // Counted after onCustomLoadAction, so custom loaders alone are enough to make this
            // return true.
            if (m_LoaderList.Count == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Preload only waits for every loader. OnLoadFinish is not called, and the loaders stay in
        /// the list until OnRecycle.
        /// </summary>
        private IEnumerator LoadCoroutinePreload_Impl(AttachmentSlot owner)
        {
            for (int i = 0; i < m_LoaderList.Count; i++)
            {
                AttachmentSlotAssetLoader loader = m_LoaderList[i];
                loader.OnLoadStart(this);
                yield return loader;
            }

            owner.OnPreloadFinish(m_NeedToLoadModel);
        }

        /// <summary>
        /// The loads were started in PrepareLoader and overlap; this loop only waits on each one in
        /// turn.
        /// </summary>
        private IEnumerator LoadCoroutine_Impl(AttachmentSlot owner)
        {
            for (int i = 0; i < m_LoaderList.Count; i++)
            {
                AttachmentSlotAssetLoader loader = m_LoaderList[i];
                loader.OnLoadStart(this);
                yield return loader;
            }

            // Finishing only after every loader is done lets the owner receive all parts together.
            // The list order means the model arrives before mesh, material and animator.
            for (int i = 0; i < m_LoaderList.Count; i++)
            {
                AttachmentSlotAssetLoader loader = m_LoaderList[i];
                loader.OnLoadFinish(this);
                loader.Recycle();
            }
            // Cleared so that OnRecycle does not recycle these loaders a second time.
            m_LoaderList.Clear();

            owner.OnLoaderRecipeFinish(m_NeedToLoadModel);
        }

        public void AddLoader(AttachmentSlotAssetLoader loader)
        {
            m_LoaderList.Add(loader);
        }
    }
}
