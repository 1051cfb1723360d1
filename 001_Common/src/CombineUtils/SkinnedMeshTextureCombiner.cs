/*
 * Routes atlas allocation, copying, upload and freeing for skinned mesh textures to one of two
 * backends, chosen by kLowLevelTextureCombine. The low-level path gives the atlas texture to
 * TextureCombineLowLevel for each copy and needs no upload step. The raw-data path writes into a
 * byte buffer, which ApplyAtlas then loads into the texture.
 */
namespace CombineUtils
{
    using UnityEngine;

    public static class SkinnedMeshTextureCombiner
    {
        /// <summary>
        /// Read on every call, so changing it while atlases or buffers exist sends their later
        /// copy, upload or free to the other backend.
        /// </summary>
        public static bool kLowLevelTextureCombine = true;
        private static TextureCombineBase activeTextureCombiner
        {
            get
            {
                if (kLowLevelTextureCombine)
                {
                    return TextureCombineLowLevel.Instance;
                }

                return TextureCombineRawData.Instance;
            }
        }
        public static TextureAtlas AllocTextureAtlas(int size, TextureFormat format)
        {
            return activeTextureCombiner.AllocTexture(size, format);
        }

        public static void FreeTextureAtlas(TextureAtlas textureCache)
        {
            activeTextureCombiner.FreeTexture(textureCache);
        }

        public static void CopySubTextureToAtlas(SkinnedMeshTextureCombineInstance inst, Rect rect, int textureIndex)
        {
            if (kLowLevelTextureCombine)
            {
                TextureCombineLowLevel.Instance.CopyTextureToAtlas(rect, inst.m_AtlasTextureSize, inst.subTextureList[textureIndex], inst.m_CombinedAtlasTexture);
            }
            else
            {
                TextureCombineRawData.Instance.ReplaceRawTextureData(rect, inst.m_RawTextureData, inst.m_RawTextureDataBitsPerBlock, inst.m_AtlasTextureSize,
                                            inst.subTextureList[textureIndex]);
            }
        }

        static TextureAtlas AllocTextureAtlas_Impl(SkinnedMeshTextureCombineInstance inst, TextureFormat format)
        {
            TextureAtlas combinedAtlasTextureCache = AllocTextureAtlas(inst.m_AtlasTextureSize, format);
            // Stores the atlas texture on the instance for the later copy, upload and SetMaterial
            // calls.
            inst.m_CombinedAtlasTexture = combinedAtlasTextureCache.texture;
            return combinedAtlasTextureCache;
        }
        /// <summary>
        /// In raw-data mode, a zero result from the buffer allocation returns null before any
        /// texture is allocated. In low-level mode no buffer exists and data is null.
        /// </summary>
        public static TextureAtlas AllocTextureAtlas(SkinnedMeshTextureCombineInstance inst, TextureFormat format, int textureNameHashID
        , int atlasTextureSize, out byte[] data)
        {
            if (kLowLevelTextureCombine)
            {
                data = null;
            }
            else
            {
                if (TextureCombineRawData.Instance.AllocRawTextureData(format, textureNameHashID, atlasTextureSize, out data) == 0)
                {
                    return null;
                }
            }

            return AllocTextureAtlas_Impl(inst, format);
        }

        public static void ApplyAtlas(SkinnedMeshTextureCombineInstance inst, TextureAtlas combinedAtlasTextureCache)
        {
            if (kLowLevelTextureCombine)
            {
            }
            else
            {
                // Loads the whole filled buffer into the atlas and uploads it without updating
                // mipmaps. The CPU copy is dropped when the atlas is marked no longer readable.
                Texture2D tex2D = inst.m_CombinedAtlasTexture as Texture2D;
                tex2D.LoadRawTextureData(inst.m_RawTextureData);
                tex2D.Apply(false, combinedAtlasTextureCache.makeNoLongerReadable);
            }
        }
        public static void FreeRawData(byte[] readData)
        {
            if (kLowLevelTextureCombine)
            {
            }
            else
            {
                TextureCombineRawData.Instance.FreeRawData(readData);
            }
        }
    }
}
