/*
 * Wraps a set of Unity sprites as DragonBones image display data. The constructor indexes the
 * sprites by name and retains the asset reference, and Clear releases that reference.
 * getImageDisplayData builds display data the first time a name is requested and caches it. It
 * uses GetAtlas to share one atlas entry per texture name, and CreateUnityTextureData turns the
 * sprite's rect into a texture region.
 */
namespace DragonBones
{
    using System.Collections.Generic;
    using UnityEngine;

    public class CustomAtlasData
    {
        public AssetBundleSystem.IAssetRef atlasRef;
        /// <summary>
        /// Keyed by sprite name, and Dictionary.Add throws on a repeated key, so two sprites with
        /// the same name make the constructor throw.
        /// </summary>
        protected Dictionary<string, Sprite> m_Sprites = null;
        /// <summary>
        /// Filled only when a requested name matches a sprite.
        /// </summary>
        protected Dictionary<string, ImageDisplayData> m_DisplayDatas;
        /// <summary>
        /// One entry per texture name, so all sprites packed on the same texture share one atlas
        /// and material.
        /// </summary>
        public Dictionary<string, UnityTextureAtlasData> atlasMap = new Dictionary<string, UnityTextureAtlasData>();

        public CustomAtlasData(Sprite[] sprites, AssetBundleSystem.IAssetRef assetRef)
        {
            this.atlasRef = assetRef;
            if (assetRef != null)
            {
                this.atlasRef.Retain();
            }
            m_Sprites = new Dictionary<string, Sprite>();
            foreach (var sp in sprites)
            {
                m_Sprites.Add(sp.name, sp);
            }

            m_DisplayDatas = new Dictionary<string, ImageDisplayData>();
        }

        public void Clear()
        {
            if (this.atlasRef != null)
            {
                this.atlasRef.Release();
                atlasRef = null;
            }
        }

        private UnityTextureData CreateUnityTextureData(Sprite sprite)
        {
            var textureData = BaseObject.BorrowObject<UnityTextureData>();
            var rect = sprite.textureRect;
            textureData.name = sprite.name;
            var paperH = sprite.texture.height;
            textureData.region.x = rect.x;
            // Flips the y axis so the region is measured from the top edge: texture height 512,
            // rect y 100 and height 50 give region y 512 - 100 - 50 = 362.
            textureData.region.y = paperH - rect.y - rect.height;
            textureData.region.width = rect.width;
            textureData.region.height = rect.height;
            // CreateData has already called GetAtlas for this sprite, so this returns the cached
            // entry.
            textureData.parent = GetAtlas(sprite);
            return textureData;
        }

        private UnityTextureAtlasData GetAtlas(Sprite sprite)
        {
            // Lookup is by texture name only, so different textures with the same name map to
            // whichever was seen first.
            if (atlasMap.TryGetValue(sprite.texture.name, out var textureAtlasData) == false)
            {
                textureAtlasData = BaseObject.BorrowObject<UnityTextureAtlasData>();

                textureAtlasData.height = (uint)sprite.texture.height;
                textureAtlasData.width = (uint)sprite.texture.width;
                textureAtlasData.name = sprite.texture.name;
                textureAtlasData.texture = textureAtlasData.CreateMaterial(BlendMode.Normal, sprite.texture);
                //平台目前可以忽略ab包的NameSpace,所以这里name用texture的.
                atlasMap.Add(sprite.texture.name, textureAtlasData);
            }

            return textureAtlasData;
        }

        protected ImageDisplayData CreateData(Sprite sprite)
        {
            var displayData = BaseObject.BorrowObject<ImageDisplayData>();
            var atlasData = GetAtlas(sprite);
            displayData.type = DisplayType.Image;
            displayData.path = atlasData.name;
            displayData.texture = CreateUnityTextureData(sprite);
            return displayData;
        }

        public ImageDisplayData getImageDisplayData(string spriteName)
        {
            ImageDisplayData displayData = null;

            if (m_DisplayDatas.TryGetValue(spriteName, out displayData) == false)
            {
                Sprite sprite = null;

                if (m_Sprites.TryGetValue(spriteName, out sprite))
                {
                    displayData = CreateData(sprite);
                    m_DisplayDatas.Add(spriteName, displayData);
                    return displayData;
                }
            }
            else
            {
                return displayData;
            }

            //没找到,创建一个空的。 
            displayData = UnityFactory.factory.NullSpriteData;
            return displayData;
        }
    }
}
