/*
 * Packs sprites into runtime atlases by copying their compressed block data into a CPU byte array,
 * uploading that array to the atlas texture and creating a new Sprite over the packed rectangle.
 * Each atlas name maps to one current atlas in m_CurrentSpriteAtlas. When its packer is full, that
 * atlas is finished and a new one takes its name. Calls are expected in the order BeginCombine,
 * then any number of CombineTextureAndGenerateSprite, then EndCombine. Each successful combine
 * records its atlas name, and EndCombine applies every recorded atlas once and raises
 * onSpriteCombine. Clear and RemoveSpriteAtlas hand textures back to TextureCombineRawData and
 * destroy the generated sprites.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace CombineUtils
{
    public class SpriteTextureCombineRawData : SpriteTextureCombineBase
    {
        /// <summary>
        /// Picks the block format from the running platform. Platforms not listed keep ETC2_RGBA8.
        /// </summary>
        bool CreateSpriteAltas(string atlasTextureName, int atlasTextureSize, out SpriteAtlas newAtlasTexture)
        {
            TextureFormat subTextureFormat = TextureFormat.ETC2_RGBA8;
            switch (Application.platform)
            {
                case RuntimePlatform.Android:
                    subTextureFormat = TextureFormat.ETC2_RGBA8;
                    break;
                case RuntimePlatform.IPhonePlayer:
                    subTextureFormat = TextureFormat.ASTC_4x4;
                    break;
                case RuntimePlatform.WindowsPlayer:
                case RuntimePlatform.WindowsEditor:
                    subTextureFormat = TextureFormat.DXT5;
                    break;
            }
            return CreateSpriteAltas(atlasTextureName, atlasTextureSize, subTextureFormat, out newAtlasTexture);
        }
        
        /// <summary>
        /// Names of the atlases written since the last BeginCombine. A HashSet, so an atlas that
        /// receives many sprites in one batch is applied only once in EndCombine.
        /// </summary>
        HashSet<string> m_SpriteAtlasCombineDirtyName = new HashSet<string>();
        bool CreateSpriteAltas(string atlasTextureName, int atlasTextureSize, TextureFormat subTextureFormat, out SpriteAtlas newAtlasTexture)
        {
            byte[] rawTextureData;

            #region Data
            // The return value is used as bytes per 4x4 block, and it is 0 for any format
            // AllocRawTextureData does not handle. The hash id passed here is always 0.
            int bitsPerblock = TextureCombineRawData.Instance.AllocRawTextureData(subTextureFormat, 0, atlasTextureSize, out rawTextureData);
            if (bitsPerblock == 0)
            {
                Debug.LogErrorFormat("Unable to CreateSpriteAltas {0} {1}", atlasTextureName, subTextureFormat);
                newAtlasTexture = null;
                return false;
            }
            #endregion

            #region texture atlas
            // May hand back a pooled texture of the same size and format rather than creating a
            // new one.
            TextureAtlas atlasCache = TextureCombineRawData.Instance.AllocTexture(atlasTextureSize, subTextureFormat);
            if (atlasCache == null)
            {
                newAtlasTexture = null;
                return false;
            }
            #endregion

            #region SpriteAtlas
            SpriteAtlas spriteAtlas = new SpriteAtlas();
            spriteAtlas.format = subTextureFormat;
            spriteAtlas.textureAtlas = atlasCache;
            spriteAtlas.name = atlasTextureName;
            // For example, name "icon" with m_AtlasTextureGUID 3 and size 512 gives
            // "icon(runtimeSpriteAtlas_3_512)".
            spriteAtlas.textureName = string.Format("{0}({1}_{2}_{3})", spriteAtlas.name, "runtimeSpriteAtlas", m_AtlasTextureGUID, atlasTextureSize);
            atlasCache.texture.name = spriteAtlas.textureName;
            spriteAtlas.bitsPerBlock = bitsPerblock;
            spriteAtlas.rawData = rawTextureData;
            // The packer covers the whole square atlas in pixels, and its node positions are later
            // used as pixel offsets.
            spriteAtlas.packer.Init(atlasTextureSize, atlasTextureSize);
            // Incremented after use, so a replacement atlas under the same name still gets a
            // distinct texture name.
            m_AtlasTextureGUID++;
            #endregion

            newAtlasTexture = spriteAtlas;
            return true;
        }
        
        /// <summary>
        /// Looks up or creates the current atlas for the name, reserves a rectangle of the sprite's
        /// full texture size, copies the texture's raw blocks into the atlas array and uploads it.
        /// It then returns a new Sprite over that rectangle. On failure the original sprite comes
        /// back with a null atlas and false.
        /// </summary>
        public override bool CombineTextureAndGenerateSprite(string atlasTextureName, int atlasTextureSize, Sprite sprite, out Sprite outSprite, out SpriteAtlas outSpriteAtlas, bool applyTexture = true)
        {
            
            var spriteSrcTexture = sprite.texture;
            var format = spriteSrcTexture.format;

            bool shouldPack = false;

            SpriteAtlas spriteAtlas;
            if (m_CurrentSpriteAtlas.TryGetValue(atlasTextureName, out spriteAtlas))
            {
                // Block layouts differ between formats, so a sprite whose format differs from the
                // atlas already under this name is refused rather than written into it.
                if (spriteAtlas.format != format)
                {
                    shouldPack = true;
                }
            }
            else
            {
                if (CreateSpriteAltas(atlasTextureName, atlasTextureSize, format, out spriteAtlas))
                {
                    m_CurrentSpriteAtlas.Add(atlasTextureName, spriteAtlas);
                    m_SpriteAtlasCache.Add(spriteAtlas);
                }
                else
                {
                    shouldPack = true;
                }
            }

            //Packing

            if (shouldPack)
            {
                Debug.LogErrorFormat("Unable To Pack Sprite {0} {1}", sprite.name, format);
                outSprite = sprite;
                outSpriteAtlas = null;
                return false;
            }

            var srcRawData = spriteSrcTexture.GetRawTextureData();
            
            // An empty raw array leaves nothing to copy, so the original sprite is returned.
            if (srcRawData.Length == 0)
            {
                outSprite = sprite;
                outSpriteAtlas = null;
                return false;
            }

            Node packedNode;
            // When the packer is full, the current atlas is finished and replaced under the same
            // name, and the insert is tried again in the new atlas. The new atlas uses the
            // sprite's format.
            if (!spriteAtlas.packer.Insert(spriteSrcTexture.width, spriteSrcTexture.height, out packedNode))
            {
                // The full atlas is finished before its name is reused. It stays in
                // m_SpriteAtlasCache, so Clear still releases it.
                spriteAtlas.FinishWrite();
                m_CurrentSpriteAtlas.Remove(atlasTextureName);
                CreateSpriteAltas(atlasTextureName, atlasTextureSize, format, out spriteAtlas);
                m_CurrentSpriteAtlas.Add(atlasTextureName, spriteAtlas);
                m_SpriteAtlasCache.Add(spriteAtlas);
                // This second insert into an empty atlas fails when the texture is larger than
                // atlasTextureSize in either direction.
                if (!spriteAtlas.packer.Insert(spriteSrcTexture.width, spriteSrcTexture.height, out packedNode))
                {
                    Debug.LogErrorFormat("Unable To Pack Sprite {0} {1}", sprite.name, format);
                    outSprite = sprite;
                    outSpriteAtlas = null;
                    return false;
                }
            }


            byte[] rawTextureData = spriteAtlas.rawData;
            // Copies whole rows of 4x4 blocks. CombineBlocks divides positions and sizes by 4 with
            // truncation, so pixels past a multiple of 4 are not copied.
            TextureCombineRawData.Instance.ReplaceRawTextureData(packedNode.x, packedNode.y, rawTextureData, spriteAtlas.bitsPerBlock, atlasTextureSize, spriteSrcTexture.width, spriteSrcTexture.height, srcRawData);

            var atlasTex = spriteAtlas.textureAtlas.texture2D;
            // The whole atlas array is uploaded on every combine, not only the new rectangle.
            atlasTex.LoadRawTextureData(rawTextureData);
            // With applyTexture false, the upload reaches the GPU only when EndCombine calls
            // ApplyChange for the dirty atlas names.
            if (applyTexture) atlasTex.Apply(false, false);

            if (applyTexture && onSpriteCombine != null)
            {
                onSpriteCombine(spriteAtlas);
            }

            // The rect is in atlas pixels, the source pivot is reused as is, and pixels per unit
            // is fixed at 100 with a full-rect mesh.
            var newSprite = Sprite.Create(atlasTex, new Rect(packedNode.x, packedNode.y, spriteSrcTexture.width, spriteSrcTexture.height), sprite.pivot, 100f, 0, SpriteMeshType.FullRect);
            string oldSpriteName = sprite.name;
            // For example, "btn_ok" packed into "icon(runtimeSpriteAtlas_3_512)" becomes
            // "btn_ok@icon(runtimeSpriteAtlas_3_512)".
            newSprite.name = oldSpriteName + "@" + spriteAtlas.textureName;

            // Both caches are keyed by the original sprite name, which is the name FindSprite is
            // asked for later.
            m_SpriteCache.Add(oldSpriteName, new SpriteCache { sprite = newSprite, spriteAtlas = spriteAtlas });
            spriteAtlas.sprites.Add(oldSpriteName, newSprite);

            outSprite = newSprite;
            outSpriteAtlas = spriteAtlas;
            m_SpriteAtlasCombineDirtyName.Add(atlasTextureName);
            return true;

        }

        public override void BeginCombine()
        {
            m_SpriteAtlasCombineDirtyName.Clear();
        }

        public override void EndCombine()
        {
            ApplyCurrentAtlasTexture(m_SpriteAtlasCombineDirtyName);
        }

        /// <summary>
        /// Each name is resolved through m_CurrentSpriteAtlas at apply time. After a replacement in
        /// the same batch, only the newest atlas under that name is applied here.
        /// </summary>
        void ApplyCurrentAtlasTexture(HashSet<string> keyList)
        {
            foreach (var key in keyList)
            {
                var value = m_CurrentSpriteAtlas[key];
                value.ApplyChange();
                if (onSpriteCombine != null) onSpriteCombine(value);
            }
        }

        /// <summary>
        /// Returns early when no sprite is cached, leaving any atlases untouched. With isQuitApp
        /// set, textures, arrays and sprites are not released, and only the collections are
        /// emptied.
        /// </summary>
        public override void Clear(bool isQuitApp)
        {
            if (m_SpriteCache.Count == 0)
            {
                return;
            }

            if (!isQuitApp)
            {
                foreach (var item in m_SpriteAtlasCache)
                {
                    
                    // The array is detached from the atlas before it goes back to the pool, so the
                    // atlas no longer refers to a pooled buffer.
                    byte[] rawData = item.rawData;
                    item.rawData = null;
                    
                    

                    TextureCombineRawData.Instance.FreeTexture(item.textureAtlas);
                    item.textureAtlas = null;
                    if (rawData != null)
                    {
                        ByteArrayPool.Free(rawData);
                        Array.Clear(rawData,0,rawData.Length);
                    }
                }
            }
            m_SpriteAtlasCache.Clear();
            m_CurrentSpriteAtlas.Clear();
            if (!isQuitApp)
            {
                foreach (var spritePair in m_SpriteCache)
                {
                    // The second argument allows destroying asset objects as well.
                    GameObject.DestroyImmediate(spritePair.Value.sprite, true);
                }
            }

            m_SpriteCache.Clear();
        }
        
        /// <summary>
        /// Destroys every sprite generated into this atlas and drops each one from m_SpriteCache.
        /// It then returns the atlas texture to the texture pool. The atlas's sprites and
        /// textureAtlas are set to null afterwards.
        /// </summary>
        protected override void RemoveSpriteAtlas(SpriteAtlas spriteAtlas)
        {
            var sprites = spriteAtlas.sprites;
            spriteAtlas.sprites = null;
            foreach (var spritePair in sprites)
            {
                SpriteCache sprite;
                if (m_SpriteCache.TryGetValue(spritePair.Key, out sprite))
                {
                    m_SpriteCache.Remove(spritePair.Key);
                    GameObject.DestroyImmediate(sprite.sprite, true);
                }
            }
            TextureCombineRawData.Instance.FreeTexture(spriteAtlas.textureAtlas);
            spriteAtlas.textureAtlas = null;
        }
    }
}
