/*
 * Provides shared helpers for block-compressed atlases: pooled raw byte arrays sized per format,
 * copying a sub-texture's 4x4 block rows into an atlas array, and a small texture pool keyed by
 * size and format. AllocTexture and FreeTexture work as a pair. A texture created while the pool
 * had room is kept on free if there is still room. One created when the pool was full is marked
 * makeNoLongerReadable and destroyed when freed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace CombineUtils
{
    //公共方法：虚函数可优化，主要兼容不同平台。
    public class TextureCombineBase
    {
        protected List<TextureAtlas> m_TextureAtlasCache = new List<TextureAtlas>();
        /// <summary>
        /// Pool capacity. At 0, enableTextureAtlasCache is false and every freed texture is
        /// destroyed.
        /// </summary>
        protected int m_TextureAtlasCacheMax = 4;

        public int textureCacheMax { get { return m_TextureAtlasCacheMax; } set { m_TextureAtlasCacheMax = value; } }

        public bool enableTextureAtlasCache
        {
            get
            {
                return m_TextureAtlasCacheMax > 0;
            }
        }

        /// <summary>
        /// Stays 0 until some Initialize call sets it.
        /// </summary>
        public static int mainTex_PID { get; private set; }

        public virtual void Initialize()
        {
            mainTex_PID = Shader.PropertyToID("_MainTex");
        }

        public void SetRawTextureDataClearBits(TextureFormat format, byte[] bytes)
        {
            ClearTextureLocator.Instance.SetRawTextureDataClearBits(format, bytes);
        }

        public virtual int AllocRawTextureData(Texture2D subTexture, int textureNameHashID, int atlasTextureSize, out byte[] data)
        {
            return AllocRawTextureData(subTexture.format, textureNameHashID, atlasTextureSize, out data);
        }

        /// <summary>
        /// Returns bytes per 4x4 block and allocates the matching array length. For size 512, DXT1
        /// and the ETC RGB formats give 8 and 131072 bytes, and DXT5, ETC2_RGBA8 and ASTC_4x4 give
        /// 16 and 262144 bytes. Any other format gives 0 with data null.
        /// </summary>
        public int AllocRawTextureData(TextureFormat format, int textureNameHashID, int atlasTextureSize, out byte[] data)
        {
            int bitsPerBlock = 0;
            int length = 0;
            switch (format)
            {
                case TextureFormat.DXT1:
                case TextureFormat.ETC_RGB4:
                case TextureFormat.ETC2_RGB:
                    bitsPerBlock = 8;
                    length = atlasTextureSize * atlasTextureSize / 2;
                    break;
                case TextureFormat.DXT5:
                case TextureFormat.ETC2_RGBA8:
                case TextureFormat.ASTC_4x4:
                    bitsPerBlock = 16;
                    length = atlasTextureSize * atlasTextureSize;
                    break;
                default:
                    Debug.LogError("不支持的合图格式：" + format);
                    data = null;
                    return 0;
            }
            data = ByteArrayPool.Alloc(length);

            // The new array is passed to ClearTextureLocator together with the format and hash id
            // before it is returned.
            ClearTextureLocator.Instance.ClearRawTextureDataClearBits(data, format, textureNameHashID);

            return bitsPerBlock;
        }

        /// <summary>
        /// Vx and Vy are fractions of the atlas, mapped to slot indices of the texture's width. For
        /// atlas 512 and width 128, k is 4, and Vx 0.5 becomes slot 2, giving pixel x 256.
        /// Fractions of 1 or more are ignored.
        /// </summary>
        public virtual void ReplaceRawTextureData(float Vx, float Vy, byte[] dst, int bitsPerBlock, int atlasTextureSize, Texture2D tex)
        {
            var width = tex.width;
            int k = atlasTextureSize / width;
            Vx *= k;
            Vy *= k;
            if (Vx >= k || Vy >= k)
            {
                return;
            }
            this.CombineBlocks(tex.GetRawTextureData(), dst, (int)Vx * tex.width, (int)Vy * tex.height, tex.width, tex.height, bitsPerBlock, atlasTextureSize);
        }

        public void ReplaceRawTextureData(int x, int y, byte[] dst, int bitsPerBlock, int atlasTextureSize, int texHeight, int texWidth, byte[] rawData)
        {
            this.CombineBlocks(rawData, dst, x, y, texHeight, texWidth, bitsPerBlock, atlasTextureSize);
        }

        public void ReplaceRawTextureData(Rect rect, byte[] dst, int bitsPerBlock, int atlasTextureSize, Texture2D tex)
        {
            ReplaceRawTextureData(rect.xMin, rect.yMin, dst, bitsPerBlock, atlasTextureSize, tex);
        }

        /// <summary>
        /// Works in 4x4 blocks and treats bitsPerBlock as bytes per block. For atlas 512, a 64x64
        /// DXT5 tile at (128, 64) gives x 32, y 16, k 128 and 16 rows of 256 bytes. The first row
        /// lands at byte (32 + 16*128)*16 = 33280.
        /// </summary>
        void CombineBlocks(byte[] src, byte[] dst, int dstx, int dsty, int subTextureWidth, int subTextureHeight, int bitsPerBlock, int atlasTextureSize, int block = 4)
        {

            int x = dstx / block;
            int y = dsty / block;

            int k = (atlasTextureSize / block);

            int w = (subTextureWidth / block);
            int h = subTextureHeight / block;
            int length = w * bitsPerBlock;
            for (int i = 0; i < h; i++)
            {
                int destIndex = (x + (y + i) * k) * bitsPerBlock;
                int scrIndex = i * length;
                Buffer.BlockCopy(src, scrIndex, dst, destIndex, length);
            }
        }

        /// <summary>
        /// Reuses the first pooled texture with equal size and format, removing it from the pool.
        /// Its old pixels are not cleared here.
        /// </summary>
        public virtual TextureAtlas AllocTexture(int size, TextureFormat format)
        {
            for (int i = 0; i < m_TextureAtlasCache.Count; i++)
            {
                var texCache = m_TextureAtlasCache[i];
                if (texCache.size == size && texCache.format == format)
                {
                    m_TextureAtlasCache.RemoveAt(i);

                    return texCache;
                }
            }

            // Decided once at creation from the current pool count, and checked again in
            // FreeTexture.
            bool makeNoLongerReadable = true;
            if (m_TextureAtlasCache.Count < m_TextureAtlasCacheMax)
            {
                makeNoLongerReadable = false;
            }


            Texture2D atlas = new Texture2D(size, size, format, false);
            atlas.name = string.Format("#merge_texture_altas-{0}-{1}", size, format);
            TextureAtlas result = new TextureAtlas
            {
                size = size,
                format = format,
                texture = atlas,
                makeNoLongerReadable = makeNoLongerReadable
            };
            return result;
        }

        /// <summary>
        /// Keeps the texture only when it was not marked makeNoLongerReadable and the pool has
        /// room. Otherwise it is destroyed and its reference cleared.
        /// </summary>
        public void FreeTexture(TextureAtlas textureCache)
        {
            if (textureCache.makeNoLongerReadable || m_TextureAtlasCache.Count >= m_TextureAtlasCacheMax)
            {
                GameObject.DestroyImmediate(textureCache.texture);
                textureCache.texture = null;
            }
            else
            {
                m_TextureAtlasCache.Add(textureCache);
            }
        }

        public virtual void FreeRawData(byte[] rawTextureData)
        {
            ByteArrayPool.Free(rawTextureData);
        }
    }
}
