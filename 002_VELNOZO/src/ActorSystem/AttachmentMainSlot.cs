/*
 * A body slot that also serves as the hard-point finder. StartLoad_Impl swaps in the new config
 * and keeps the old one, takes a loader recipe from the pool, and prepares it with both configs
 * and any pending body skin mesh IDs. If preparation succeeds, the slot keeps the recipe and uses
 * up the IDs; otherwise the recipe goes back to the pool. When a recipe finishes, the reparent
 * callback runs before the base class handles it.
 */
using Common;
using ConfigData;
using Pools;

namespace ActorSystem
{
    public class AttachmentMainSlot : AttachmentSlot, IHardPointFinder
    {
        public OnReparent reparentAttachmentsCallback { get; set; }
        public int[] bodySkinMeshIDArray { get; set; }


        public AttachmentMainSlot(
            ActorModelBuilder actorBuilder,
            OnAttachmentSlotLoad cb,
            eBodyParts partID,
            string name,
            bool isRenderEnable,
            int rendererLayer,
            int rendererLOD,
            bool preloadExtendAnimations,
            string clockID,
            string materialKeyword)
            : base(actorBuilder, cb, partID, name, isRenderEnable, rendererLayer, rendererLOD, preloadExtendAnimations, clockID, materialKeyword)
        {
            // Unlike AttachmentPartSlot, only a BoneFinder is created here and no NodeFinder.
            m_BoneFinder = new BoneFinder { m_Owner = this };
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
        }

        public override void CleanupLoading(bool force = true)
        {
            // Clears pending IDs so a later load does not pick them up.
            bodySkinMeshIDArray = null;

            base.CleanupLoading(force);
        }

        protected override bool StartLoad_Impl(IAttachment newconfig, AttachmentState slotState, bool preload)
        {
            IAttachment oldConfig = currentAttachmentConfig;
            // The slot keeps newconfig as its current config even when preparation fails.
            currentAttachmentConfig = newconfig;


            AttachmentSlotAssetLoaderRecipe recipe = ObjectRecyclablePool<AttachmentSlotAssetLoaderRecipe>.Get();

            recipe.preload = preload;
            bool prepareDone = recipe.PrepareLoader(oldConfig, newconfig, this.bodySkinMeshIDArray, this);
            if (prepareDone)
            {
                m_AttachmentSlotAssetLoaderRecipe = recipe;
                // A successful preparation uses up the IDs, so they apply to one load only.
                bodySkinMeshIDArray = null;
                return true;
            }
            else
            {
                ObjectRecyclablePool<AttachmentSlotAssetLoaderRecipe>.Recycle(recipe);
            }
            return false;
        }

        public override void OnLoaderRecipeFinish(bool needToLoadModel)
        {
            // Called without a null check, so the callback must be set before any recipe finishes.
            this.reparentAttachmentsCallback(this, this.attachmentBehavior);
            base.OnLoaderRecipeFinish(needToLoadModel);
        }
    }
}
