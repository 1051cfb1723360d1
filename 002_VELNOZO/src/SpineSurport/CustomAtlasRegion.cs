/*
 * Builds a one-page Spine Atlas at runtime from a set of Unity sprites, so that sprite images can
 * serve as Spine atlas regions. The constructor makes the page from the first sprite's texture and
 * a Spine/Skeleton material, and indexes the sprites by name. GetAtlasRegion creates regions on
 * demand, caches them by sprite name and also adds them to the Atlas. Retain and Release count the
 * users of the object, and the asset reference retained in the constructor is released once that
 * count falls to zero or below.
 */
using Spine;
using System.Collections.Generic;
using UnityEngine;
using AssetBundleSystem;
using Common;

namespace SpineSurport
{
    public class CustomAtlasRegion
    {
        public Atlas atlasData;

        public IAssetRef atlasRef;
        
        protected Dictionary<string, Sprite> m_Sprites;

        protected Dictionary<string, AtlasRegion> m_AtlasRegions;

        public int refCount = 0;
        /// <summary>
        /// sprites must hold at least one element, and sprite names must be distinct, because
        /// Dictionary.Add throws on a duplicate key. The asset reference gets one Retain here,
        /// which the single Release in Release matches.
        /// </summary>
        public CustomAtlasRegion(Sprite[] sprites,IAssetRef assetRef)
        {
            this.atlasRef = assetRef;
            if (assetRef != null)
            {
                this.atlasRef.Retain();
            }
            this.atlasData = new Atlas(new List<AtlasPage>(), new List<AtlasRegion>());
            // create AtlasPage info
            var atlasPage = new AtlasPage();
            var mat = new Material(Shader.Find("Spine/Skeleton"));
            // Every region's UVs are divided by this page's size, so all sprites are expected to
            // lie on the first sprite's texture.
            var sprite = sprites[0];
            mat.mainTexture = sprite.texture;
            atlasPage.rendererObject = mat;
            atlasPage.name = sprite.texture.name;
            atlasPage.width = sprite.texture.width;
            atlasPage.height = sprite.texture.height;
            atlasPage.uWrap = TextureWrap.ClampToEdge;
            atlasPage.vWrap = TextureWrap.ClampToEdge;

            this.atlasData.Pages.Add(atlasPage);

            m_Sprites=new Dictionary<string, Sprite>();
            foreach (var _sprite in sprites)
            {
                m_Sprites.Add(_sprite.name,_sprite);
            }

            m_AtlasRegions=new Dictionary<string, AtlasRegion>();
        }

        public void Release()
        {
            this.refCount--;
            // refCount starts at 0, so one Retain followed by one Release takes it to 0 and frees
            // the asset reference. Nulling the reference stops later Release calls from freeing it
            // again.
            if (this.refCount<=0&&atlasRef != null)
            {
                this.atlasRef.Release();
                this.atlasRef = null;
            }
        }

        public void Retain()
        {
            this.refCount++;
        }
        
        /// <summary>
        /// Converts a sprite's texture rectangle into normalized UVs on page 0 plus pixel sizes.
        /// Results are cached per sprite name, so each sprite adds at most one region to
        /// atlasData.Regions.
        /// </summary>
        private AtlasRegion CreateUnityTextureData(Sprite sprite)
        {
            if (m_AtlasRegions.TryGetValue(sprite.name, out var atlas))
            {
                return atlas;
            }

            atlas = new AtlasRegion();
            var rect = sprite.textureRect;
            atlas.name = sprite.name;
            atlas.index = -1;

            var atlasPage = this.atlasData.Pages[0];
            atlas.page = atlasPage;

            //rotate
            var degrees = sprite.packingRotation == SpritePackingRotation.None ? 0 : 90;
            // Any packing rotation other than None is treated as 90 degrees.
            atlas.degrees = degrees;
            atlas.rotate = degrees != 0;

            // uv
            var x = rect.x;
            var y = rect.y;
            var width = rect.width;
            var height = rect.height;

            atlas.u = x / atlasPage.width;
            atlas.v = y / atlasPage.height;
            // A rotated sprite is stored turned by 90 degrees, so its height spans u and its width
            // spans v.
            if (atlas.rotate)
            {
                atlas.u2 = (x + height) / atlasPage.width;
                atlas.v2 = (y + width) / atlasPage.height;
            }
            else
            {
                atlas.u2 = (x + width) / atlasPage.width;
                atlas.v2 = (y + height) / atlasPage.height;
            }

            atlas.x = (int)x;
            atlas.y = (int)y;
            atlas.width = Mathf.Abs((int)width);
            atlas.height = Mathf.Abs((int)height);

            // Example on a 512x256 page with an unrotated rect of x=128, y=64, width=100,
            // height=50: u=0.25, v=0.25, u2=228/512=0.4453 and v2=114/256=0.4453. After the swap,
            // v=0.4453 and v2=0.25. Unity measures textureRect from the bottom of the texture, and
            // the swap flips the region's vertical span.
            var v = atlas.v;
            atlas.v = atlas.v2;
            atlas.v2 = v;

            // No trimming data is taken from the sprite, so the original size equals the packed
            // size and both offsets are zero.
            atlas.originalWidth = (int)width;
            atlas.originalHeight = (int)height;
            atlas.offsetX = 0;
            atlas.offsetY = 0;

            atlasData.Regions.Add(atlas);
            m_AtlasRegions.Add(sprite.name,atlas);
            
            return atlas;
        }

        /// <summary>
        /// Points a Spine RegionAttachment at the sprite's region and copies its UVs and sizes.
        /// UpdateOffset runs last because it computes the attachment's vertex offsets from the
        /// region sizes set just before it.
        /// </summary>
        protected void Replace(Sprite sprite,RegionAttachment attachment)
        {
            var atlas = CreateUnityTextureData(sprite);
            var RegionAttachment = attachment;
            RegionAttachment.RendererObject = atlas;
            RegionAttachment.SetUVs(atlas.u, atlas.v, atlas.u2, atlas.v2, atlas.rotate);
            RegionAttachment.RegionOffsetX = atlas.offsetX;
            RegionAttachment.RegionOffsetY = atlas.offsetY;
            RegionAttachment.RegionWidth = atlas.width;
            RegionAttachment.RegionHeight = atlas.height;
            RegionAttachment.RegionOriginalWidth = atlas.originalWidth;
            RegionAttachment.RegionOriginalHeight = atlas.originalHeight;
            RegionAttachment.UpdateOffset();
        }

        /// <summary>
        /// Returns null when the name matches neither a cached region nor a sprite of this atlas.
        /// </summary>
        public AtlasRegion GetAtlasRegion(string spriteName)
        {
            if (m_AtlasRegions.TryGetValue(spriteName, out var region))
            {
                return region;
            }

            Sprite sprite=null;
            if (m_Sprites.TryGetValue(spriteName, out sprite))
            {
                region=CreateUnityTextureData(sprite);
                return region;
            }

            return null;
        }
        
    }
}
