// Stand-in for DragonBones' UnityFactory as the game forked it (image loading): it loads the slot
// images through the game's asset loader (a sprite atlas per image bundle), shares what is loaded
// between requests, and releases armature data that no request holds any more after ReleaseDeltaTime
// seconds (at once when the release pool is off).
using System;
using System.Collections.Generic;
using AssetBundleSystem;
using AssetBundleSystem.Loader;
using UnityEngine;

namespace DragonBones
{
    public delegate void LoadDragoneBoneSlotCallback(bool result, SlotLoadInfo info);

    public delegate void LoadCustomImageCallback(bool result, ImageDisplayDataReq req);

    // The data asset in a bundle: the skeleton JSON and its texture atlases.
    public partial class UnityDragonBonesData : ScriptableObject
    {
        [Serializable]
        public partial class TextureAtlas
        {
            public TextAsset textureAtlasJSON;
            public Texture2D texture;
        }

        public TextAsset dragonBonesJSON;
        public TextureAtlas[] textureAtlas = new TextureAtlas[0];
    }

    public partial class UnityFactory
    {
        readonly Dictionary<string, UnityDragonBonesDataHolder> m_Holders = new Dictionary<string, UnityDragonBonesDataHolder>();
        readonly Dictionary<string, string> m_HolderDataNames = new Dictionary<string, string>();
        readonly List<KeyValuePair<UnityDragonBonesDataHolder, float>> m_ReleasePool = new List<KeyValuePair<UnityDragonBonesDataHolder, float>>();
        readonly Dictionary<string, CustomAtlasData> m_ImageAtlases = new Dictionary<string, CustomAtlasData>();
        readonly Dictionary<string, List<ImageDisplayDataReq>> m_ImageWaiting = new Dictionary<string, List<ImageDisplayDataReq>>();

        // A holder that only the factory holds any more: released once unused for
        // ReleaseDeltaTime seconds.
        public void PushCheckPool(UnityDragonBonesDataHolder holder)
        {
            if (!EnableReleasePool)
            {
                if (holder.ExitReleaseCheckPool())
                {
                    Free(holder);
                }
                return;
            }
            m_ReleasePool.Add(new KeyValuePair<UnityDragonBonesDataHolder, float>(holder, Time.realtimeSinceStartup));
        }

        // Frees the pooled holders whose time is up and that nothing took again.
        public void CheckReleaseAsset()
        {
            float now = Time.realtimeSinceStartup;
            for (int i = m_ReleasePool.Count - 1; i >= 0; --i)
            {
                KeyValuePair<UnityDragonBonesDataHolder, float> entry = m_ReleasePool[i];
                if (EnableReleasePool && now - entry.Value < ReleaseDeltaTime)
                {
                    continue;
                }
                m_ReleasePool.RemoveAt(i);
                if (entry.Key.ExitReleaseCheckPool())
                {
                    Free(entry.Key);
                }
            }
        }

        void Free(UnityDragonBonesDataHolder holder)
        {
            string bundle = holder.AssetBundleName;
            UnityDragonBonesDataHolder kept;
            if (m_Holders.TryGetValue(bundle, out kept) && kept == holder)
            {
                m_Holders.Remove(bundle);
                string name;
                if (m_HolderDataNames.TryGetValue(bundle, out name))
                {
                    m_HolderDataNames.Remove(bundle);
                    RemoveDragonBonesData(name);
                }
            }
            holder.Clear();
        }

        partial void ClearDataWaiting();

        // Drops every load still waiting (data and images); what is loaded stays.
        public void ClearLoader()
        {
            ClearDataWaiting();
            foreach (List<ImageDisplayDataReq> waiting in m_ImageWaiting.Values)
            {
                foreach (ImageDisplayDataReq req in waiting)
                {
                    req.Cancel();
                }
            }
            m_ImageWaiting.Clear();
        }

        // The request's sprite from its image bundle (loaded once), or the null sprite's data.
        public void LoadSlotImage(ImageDisplayDataReq req)
        {
            CustomAtlasData atlas;
            if (m_ImageAtlases.TryGetValue(req.assetBundleName, out atlas))
            {
                req.displayData = atlas.getImageDisplayData(req.spriteName);
                req.Finish(true);
                return;
            }
            List<ImageDisplayDataReq> waiting;
            if (m_ImageWaiting.TryGetValue(req.assetBundleName, out waiting))
            {
                waiting.Add(req);
                return;
            }
            m_ImageWaiting.Add(req.assetBundleName, new List<ImageDisplayDataReq> { req });
            AssetLoader.LoadAssetAltas(new object[] { req.assetBundleName }, req.assetBundleName, true, OnImagesLoaded);
        }

        void OnImagesLoaded(object[] args, Sprite[] sprites, IAssetRef assetRef)
        {
            string bundle = (string)args[0];
            List<ImageDisplayDataReq> waiting;
            if (!m_ImageWaiting.TryGetValue(bundle, out waiting))
            {
                return;
            }
            m_ImageWaiting.Remove(bundle);
            CustomAtlasData atlas = null;
            if (assetRef != null && sprites != null && sprites.Length > 0)
            {
                atlas = new CustomAtlasData(sprites, assetRef);
                m_ImageAtlases[bundle] = atlas;
            }
            foreach (ImageDisplayDataReq req in waiting)
            {
                req.displayData = atlas != null ? atlas.getImageDisplayData(req.spriteName) : NullSpriteData;
                req.Finish(atlas != null);
            }
        }
    }
}
