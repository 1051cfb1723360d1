/*
 * Defines the pooled loaders that fetch the parts of an attachment slot, and the pool that creates
 * and returns them. An AttachmentSlotAssetLoaderRecipe gets each loader through one of the Add…
 * extension methods. Each of these takes an instance from the typed pool, sets its owner slot and
 * appends it to the recipe's list. Every loader is also an IEnumerator, so the recipe coroutine
 * can yield it and resume once the loader reports itself done. After the recipe is finished with a
 * loader, the loader's Recycle sends it back to its own typed pool through the matching overload
 * here.
 */
using System.Collections.Generic;
using UnityEngine;
using AssetBundleSystem;
using AssetBundleSystem.Loader;
using Pools;
using PoolSystem;

namespace ActorSystem
{
    public static class AttachmentSlotAssetLoaderPool
    {
        /// <summary>
        /// Shared binding step for every Add… method. The owner must be set before the caller
        /// starts a load, because the model loader reads the owner's download-effect callback and
        /// every finish method reports to the owner.
        /// </summary>
        private static void OnCreate(this AttachmentSlotAssetLoader loader, AttachmentSlotAssetLoaderRecipe recipe, AttachmentSlot o)
        {
            loader.owner = o;
            recipe.AddLoader(loader);
        }

        public static AttachmentSlotModelLoader AddModelLoader(this AttachmentSlotAssetLoaderRecipe self, AttachmentSlot o)
        {
            AttachmentSlotModelLoader s = ObjectRecyclablePool<AttachmentSlotModelLoader>.Get();
            s.OnCreate(self, o);
            return s;
        }

        public static AttachmentSlotMeshLoader AddMeshLoader(this AttachmentSlotAssetLoaderRecipe self, AttachmentSlot o)
        {
            AttachmentSlotMeshLoader s = ObjectRecyclablePool<AttachmentSlotMeshLoader>.Get(); s.OnCreate(self, o);
            return s;
        }

        public static AttachmentSlotMaterialLoader AddMaterialLoader(this AttachmentSlotAssetLoaderRecipe self, AttachmentSlot o)
        {
            AttachmentSlotMaterialLoader s = ObjectRecyclablePool<AttachmentSlotMaterialLoader>.Get(); s.OnCreate(self, o);
            return s;
        }

        public static AttachmentSlotMaterialListLoader AddMaterialListLoader(this AttachmentSlotAssetLoaderRecipe self, AttachmentSlot o)
        {
            AttachmentSlotMaterialListLoader s = ObjectRecyclablePool<AttachmentSlotMaterialListLoader>.Get(); s.OnCreate(self, o);
            return s;
        }

        public static AttachmentSlotAnimatorLoader AddAnimatorLoader(this AttachmentSlotAssetLoaderRecipe self, AttachmentSlot o)
        {
            AttachmentSlotAnimatorLoader s = ObjectRecyclablePool<AttachmentSlotAnimatorLoader>.Get(); s.OnCreate(self, o);
            return s;
        }

        public static AttachmentSlotSkinMeshCombineLoader AddSkinMeshCombineLoader(this AttachmentSlotAssetLoaderRecipe self, AttachmentSlot o)
        {
            AttachmentSlotSkinMeshCombineLoader s = ObjectRecyclablePool<AttachmentSlotSkinMeshCombineLoader>.Get();
            s.OnCreate(self, o);
            return s;
        }

        public static AttachmentSlotEffectLoader AddEffectLoader(this AttachmentSlotAssetLoaderRecipe self, AttachmentSlot o)
        {
            AttachmentSlotEffectLoader s = ObjectRecyclablePool<AttachmentSlotEffectLoader>.Get();
            s.OnCreate(self, o);
            return s;
        }

        public static AttachmentSlotComponentsLoader AddComponentsLoader(this AttachmentSlotAssetLoaderRecipe self, AttachmentSlot o)
        {
            AttachmentSlotComponentsLoader s = ObjectRecyclablePool<AttachmentSlotComponentsLoader>.Get();
            s.OnCreate(self, o);
            return s;
        }

        /// <summary>
        /// There is one overload per concrete loader type, so each Recycle override returns its
        /// instance to the same ObjectRecyclablePool&lt;T&gt; that Get took it from.
        /// </summary>
        public static void Recycle(AttachmentSlotModelLoader o)
        {
            ObjectRecyclablePool<AttachmentSlotModelLoader>.Recycle(o);
        }

        public static void Recycle(AttachmentSlotMeshLoader o)
        {
            ObjectRecyclablePool<AttachmentSlotMeshLoader>.Recycle(o);
        }

        public static void Recycle(AttachmentSlotMaterialLoader o)
        {
            ObjectRecyclablePool<AttachmentSlotMaterialLoader>.Recycle(o);
        }

        public static void Recycle(AttachmentSlotAnimatorLoader o)
        {
            ObjectRecyclablePool<AttachmentSlotAnimatorLoader>.Recycle(o);
        }

        public static void Recycle(AttachmentSlotSkinMeshCombineLoader o)
        {
            ObjectRecyclablePool<AttachmentSlotSkinMeshCombineLoader>.Recycle(o);
        }

        public static void Recycle(AttachmentSlotEffectLoader o)
        {
            ObjectRecyclablePool<AttachmentSlotEffectLoader>.Recycle(o);
        }

        public static void Recycle(AttachmentSlotComponentsLoader o)
        {
            ObjectRecyclablePool<AttachmentSlotComponentsLoader>.Recycle(o);
        }

        public static void Recycle(AttachmentSlotMaterialListLoader o)
        {
            ObjectRecyclablePool<AttachmentSlotMaterialListLoader>.Recycle(o);
        }
    }

    /// <summary>
    /// Base for all slot asset loaders. A Unity coroutine that yields an IEnumerator keeps stepping
    /// it while MoveNext returns true, so a loader holds the recipe coroutine until a subclass sets
    /// m_IsDone. Current is null, so each step simply waits.
    /// </summary>
    public abstract class AttachmentSlotAssetLoader : System.Collections.IEnumerator
    {
        /// <summary>
        /// Global switches passed as the synchronous-load argument to the bundle loaders; only
        /// model loading defaults to synchronous.
        /// </summary>
        public static bool modelLoaderSyncLoadFlag = true;
        public static bool meshLoaderSyncLoadFlag = false;
        public static bool materialLoaderSyncLoadFlag = false;
        public static bool animatorLoaderSyncLoadFlag = false;

        /// <summary>
        /// Set by a subclass when its asset callback arrives or, for loaders with no asynchronous
        /// work, in OnLoadStart; cleared again in OnRecycle.
        /// </summary>
        protected bool m_IsDone = false;

        public string error { get; protected set; }
        public AttachmentSlot owner { get; set; }

        /// <summary>
        /// Pool name given to the GameObjectSpawner instances created by the model and mesh
        /// loaders.
        /// </summary>
        protected const string s_poolname = "[Pool]Attachments";

        /// <summary>
        /// Resets the shared state and releases whatever the subclass still holds, so an instance
        /// taken again from the pool starts with no owner, no error and not done.
        /// </summary>
        public virtual void OnRecycle()
        {
            owner = null;
            error = null;
            m_IsDone = false;
            this.Unload();
        }

        public abstract void Recycle();

        public abstract void Unload();

        /// <summary>
        /// Called by the recipe coroutine just before it waits on this loader; the default does
        /// nothing.
        /// </summary>
        public virtual void OnLoadStart(AttachmentSlotAssetLoaderRecipe recipe)
        {

        }

        public abstract void OnLoadFinish(AttachmentSlotAssetLoaderRecipe recipe);

        public object Current
        {
            get { return null; }
        }

        public bool MoveNext()
        {
            return !m_IsDone;
        }

        public void Reset()
        {

        }
    }
}
