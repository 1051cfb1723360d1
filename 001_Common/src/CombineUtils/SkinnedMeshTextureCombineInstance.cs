/*
 * Holds pooled state for one atlas texture property during a skinned mesh combine: the property
 * ID, the atlas size, the source texture gathered from each part, and the atlas texture and raw
 * buffer assigned at allocation. Its methods forward to SkinnedMeshTextureCombiner. The expected
 * order is Create, AddSubTextureToCombine for each part, AllocAtlas, CopySubTextureToAtlas for
 * each part, ApplyAtlas, SetMaterial, and finally Release.
 */
using System.Collections.Generic;
using UnityEngine;


namespace CombineUtils
{
    public sealed class SkinnedMeshTextureCombineInstance : Pools.IRecyclable
    {
        public List<Texture2D> subTextureList { get; private set; }

        internal int m_TextureHashID;
        internal int m_AtlasTextureSize;
        internal int m_RawTextureDataBitsPerBlock;
        internal byte[] m_RawTextureData;

        internal Texture m_CombinedAtlasTexture;

        public TextureAtlas AllocAtlas(TextureFormat format)
        {
            return SkinnedMeshTextureCombiner.AllocTextureAtlas(this, format, m_TextureHashID, m_AtlasTextureSize, out m_RawTextureData);
        }

        public void ApplyAtlas(TextureAtlas textureAtlas)
        {
            SkinnedMeshTextureCombiner.ApplyAtlas(this, textureAtlas);
        }

        public void CopySubTextureToAtlas(Rect rect, int textureIndex)
        {
            SkinnedMeshTextureCombiner.CopySubTextureToAtlas(this, rect, textureIndex);
        }

        public void AddSubTextureToCombine(Material srcMaterial)
        {
            // Stores null when the property holds no texture or a texture that is not a Texture2D,
            // which keeps the list index in step with the part index.
            subTextureList.Add(srcMaterial.GetTexture(m_TextureHashID) as Texture2D);
        }

        public void SetMaterial(Material srcMaterial)
        {
            srcMaterial.SetTexture(m_TextureHashID, m_CombinedAtlasTexture);
        }

        public static SkinnedMeshTextureCombineInstance Create(int textureHashID, int atlasTextureSize)
        {
            var inst = Pools.ObjectRecyclablePool<SkinnedMeshTextureCombineInstance>.Get();
            inst.m_TextureHashID = textureHashID;
            inst.m_AtlasTextureSize = atlasTextureSize;
            inst.Initialize();
            return inst;
        }

        public static void Release(SkinnedMeshTextureCombineInstance o)
        {
            Pools.ObjectRecyclablePool<SkinnedMeshTextureCombineInstance>.Recycle(o);
        }

        public void Initialize()
        {
            subTextureList = Pools.ListPool<Texture2D>.Get();
        }

        /// <summary>
        /// Returns the texture list to its pool and frees any raw buffer, so a reused instance
        /// starts with no atlas texture or buffer.
        /// </summary>
        public void OnRecycle()
        {
            Pools.ListPool<Texture2D>.Recycle(subTextureList);
            subTextureList = null;

            if (m_RawTextureData != null)
            {
                SkinnedMeshTextureCombiner.FreeRawData(m_RawTextureData);
                m_RawTextureData = null;
            }

            m_CombinedAtlasTexture = null;
        }
    }
}
