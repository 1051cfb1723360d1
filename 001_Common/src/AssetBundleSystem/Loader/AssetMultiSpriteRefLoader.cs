/*
 * Loads sprites into several UI Images at once, using one reference slot per Image keyed by its
 * instance ID. Each request takes a new session id and records it in m_loadingImage.
 * OnAssetRefLoaded applies a result only if its id is still the latest for that Image, so
 * completions that arrive out of order are dropped. An accepted result replaces the Image's held
 * reference through ReplaceAssetRef, and OnSpriteLoaded then assigns the sprite and shows the
 * Image.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace AssetBundleSystem.Loader
{
    public class AssetMultiSpriteRefLoader : AssetMultiRefHolder
    {
        protected struct LoadTarget
        {
            public Image image;
            public int loadID;
        }

        /// <summary>
        /// Latest request per Image instance ID. An entry is removed only by UnloadAssetRef(Image);
        /// successful loads leave it in place.
        /// </summary>
        protected Dictionary<int, LoadTarget> m_loadingImage = new Dictionary<int, LoadTarget>();
        public bool restoreLocalScale = false;
        private int m_loadSessionID;

        public void LoadSpriteAsset(Image image, string assetbundleName, string assetName, bool native = false,
            bool pivot = false, bool syncLoad = true, bool cache = true, bool reserved = true)
        {
            int instanceID = image.GetInstanceID();
            // Ids are shared by all Images. Example: requesting Image A twice gives ids 5 and 6,
            // and if load 5 finishes after 6 was requested, its result is ignored.
            int id = ++m_loadSessionID;
            m_loadingImage[instanceID] = new LoadTarget() {image = image, loadID = id};
            AssetLoader.LoadAssetSpriteAndAltas(
                new object[] {instanceID, id, native, pivot},
                assetbundleName, assetName, syncLoad, true, OnAssetRefLoaded, true);
        }


        public void LoadIconAsset(Image image, string iconName, bool native = false, bool pivot = false,
            bool syncLoad = true)
        {
            int instanceID = image.GetInstanceID();
            int id = ++m_loadSessionID;
            m_loadingImage[instanceID] = new LoadTarget() {image = image, loadID = id};
            AssetLoader.LoadAssetSpriteFromAtlas(
                new object[] {instanceID, id, native, pivot},
                iconName, syncLoad, true, OnAssetRefLoaded, true);
        }


        protected void OnAssetRefLoaded(object[] args, Sprite result, IAssetRef newAssetRef)
        {
            // Results that arrive after disposal or despawn are not applied and take no slot.
            if (m_isDestroyed)
                return;
            if (this.Sleeping)
                return;
            // Unpacks the array built in LoadSpriteAsset and LoadIconAsset: instance ID, session
            // id, native-size flag, pivot flag.
            int instanceID = (int) args[0];
            int id = (int) args[1];
            bool native = (bool) args[2];
            bool pivot = (bool) args[3];
            LoadTarget target;
            bool isCanelled = false;
            if (m_loadingImage.TryGetValue(instanceID, out target))
            {
                if (target.loadID != id)
                    return;

                // A destroyed Image compares equal to null in Unity, so its load counts as
                // cancelled.
                isCanelled = target.image == null;
            }
            else
            {
                // No entry means UnloadAssetRef(Image) was called after the request was made.
                isCanelled = true;
            }


            if (isCanelled)
            {
                // On cancellation, any reference still held for that ID is released.
                UnloadAssetRef(instanceID);
                return;
            }

            ReplaceAssetRef(instanceID, newAssetRef);
            OnSpriteLoaded(target.image, result, native, pivot);
        }

        protected virtual void OnSpriteLoaded(Image image, Sprite sprite, bool nativeSize, bool resetPivot)
        {
            if (restoreLocalScale)
            {
                image.transform.localScale = Vector3.one;
            }

            // overrideSprite is set, so the Image's own sprite field is left unchanged.
            image.overrideSprite = sprite;
            if (!image.gameObject.activeSelf)
                image.gameObject.SetActive(true);
            if (!image.enabled)
                image.enabled = true;

            if (nativeSize)
            {
                image.SetNativeSize();
            }

            if (resetPivot)
            {
                // Sprite.pivot is in pixels, so it is divided by the rect size to get the
                // normalized pivot. Example: pivot (32,16) on a 64x64 rect gives (0.5,0.25).
                image.rectTransform.pivot = new Vector2(
                    sprite.pivot.x / sprite.rect.width,
                    sprite.pivot.y / sprite.rect.height);
            }
        }

        public void UnloadAssetRef(Image image)
        {
            int instanceID = image.GetInstanceID();
            // Removing the entry first makes any load still in flight for this Image count as
            // cancelled when it completes.
            m_loadingImage.Remove(instanceID);
            base.UnloadAssetRef(instanceID);
        }

        public override void OnDespawn()
        {
            Sleeping = true;
            base.OnDespawn();
        }
    }
}
