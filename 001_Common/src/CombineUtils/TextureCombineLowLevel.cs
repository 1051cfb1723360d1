/*
 * Combines textures on the GPU rather than through CPU byte arrays. Atlas pages are either
 * non-readable Texture2D filled with Graphics.CopyTexture or ARGB32 RenderTextures drawn with a
 * blit material, chosen by AtlasConfig.kUsingCopyTexture. Pages are cleared from
 * ClearTextureLocator textures both when created and when taken from the pool. The singleton is
 * created and initialized lazily on first access.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace CombineUtils
{
    public class TextureCombineLowLevel : TextureCombineBase
    {
        private static TextureCombineLowLevel s_Instance;

        /// <summary>
        /// Unlike TextureCombineRawData, the getter also runs Initialize, which creates the blit
        /// material and property ids.
        /// </summary>
        public static TextureCombineLowLevel Instance
        {
            get
            {
                if (s_Instance == null)
                {
                    s_Instance = new TextureCombineLowLevel();
                    s_Instance.Initialize();
                }
                return s_Instance;
            }
        }

        private Material m_BlitMaterial;
        int m_BlitParamId;
        private Material m_ClearMaterial;
        private string m_AtlasNameFMT;


        public override void Initialize()
        {
            base.Initialize();
            // Lowercasing leaves the {0} and {1} placeholders intact, so only the literal text
            // changes case.
            m_AtlasNameFMT = "#LowLevelTextureCombine_Atlas-{0}-{1}".ToLower();
            m_BlitMaterial = new Material(Shader.Find("DynamicAtlas/GraphicBlit"));
            m_BlitParamId = Shader.PropertyToID("_DrawRect");
        }
        
        Dictionary<TextureFormat, Texture> m_ClearedTexture = new Dictionary<TextureFormat, Texture>();

        private void CopyTextureToAtlas_Impl(int posX, int posY, Texture2D srcTex, Texture2D dstTex)
        {
            // Copies mip 0 of the whole source to the destination at (posX, posY).
            // Graphics.CopyTexture needs both textures in compatible formats, and the region must
            // fit inside the destination.
            Graphics.CopyTexture(srcTex, 0, 0, 0, 0, srcTex.width, srcTex.height, dstTex, 0, 0, posX, posY);
        }

        private void BlitTexture(Rect uv, Texture2D srcTex, RenderTexture dest)
        {
            GraphicsBlit(uv, srcTex, dest, this.m_BlitMaterial, 0);
        }

        private void GraphicsBlit(Rect rc, Texture source, RenderTexture dest, Material fxMaterial, int passNr)
        {
            // The rectangle goes to the shader as xMin, yMin, xMax, yMax in atlas UV units. The
            // pass number is not passed on to Graphics.Blit.
            fxMaterial.SetVector(m_BlitParamId, new Vector4(rc.xMin, rc.yMin, rc.xMax, rc.yMax));

            Graphics.Blit(source, dest, fxMaterial);
        }

        /// <summary>
        /// Same pooling rule as the base class, but a reused page is cleared before it is returned,
        /// through the path matching its texture type.
        /// </summary>
        public override TextureAtlas AllocTexture(int size, TextureFormat format)
        {
            for (int i = 0; i < m_TextureAtlasCache.Count; i++)
            {
                var texCache = m_TextureAtlasCache[i];
                if (texCache.size == size && texCache.format == format)
                {
                    m_TextureAtlasCache.RemoveAt(i);
                    if (AtlasConfig.kUsingCopyTexture)
                    {
                        ClearTexture(texCache.texture2D, texCache.format, texCache.size);
                    }
                    else
                    {
                        ClearTexture(texCache.renderTexture);
                    }
                    return texCache;
                }
            }

            bool makeNoLongerReadable = true;
            if (m_TextureAtlasCache.Count < m_TextureAtlasCacheMax)
            {
                makeNoLongerReadable = false;
            }

            Texture texture = null;
            if (AtlasConfig.kUsingCopyTexture)
            {
                // Created without mips and in linear space. Apply(false, true) drops the CPU copy,
                // so later content reaches this texture only through CopyTexture.
                Texture2D tex2D = new Texture2D(size, size, format, false, true);
                tex2D.Apply(false, true);

                ClearTexture(tex2D, format, size);
                texture = tex2D;
            }
            else
            {

                // The blit path always uses ARGB32 whatever format was requested. The format is
                // still stored and used to match pool entries.
                RenderTexture tex = CommonUtils.CreateDyanmicAtlasRenderTexture(
                                        size,
                                        size,
                                        0,
                                        RenderTextureFormat.ARGB32);

                ClearTexture(tex);

                texture = tex;
            }
            texture.name = string.Format(m_AtlasNameFMT, size, format);

            var textureAtlas = new TextureAtlas
            {
                size = size,
                format = format,
                texture = texture,
                makeNoLongerReadable = makeNoLongerReadable
            };
            return textureAtlas;
        }

        /// <summary>
        /// Fills the destination from the clear texture for this format and size. A clear texture
        /// of equal width is copied in one call, and a smaller one is tiled. For example, a 1024
        /// page with a 256 clear texture takes 4x4 = 16 copies. Without a clear texture, the page
        /// keeps its content.
        /// </summary>
        void ClearTexture(Texture2D clearTextureDst, TextureFormat format, int dstSize)
        {
           Texture clearTextureSrc;
            if (ClearTextureLocator.Instance.TryGetClearTexture(format, dstSize, out clearTextureSrc))
            {
                if(clearTextureSrc == null) 
                {
                    Debug.LogErrorFormat("clearTextureSrc == null format:{0} dstSize:{1}", format, dstSize);
                    ClearTextureLocator.Instance.PrintClearTextureInfo();
                    return;
                }
                //填充
                if (dstSize == clearTextureSrc.width)
                {
                    Graphics.CopyTexture(clearTextureSrc, clearTextureDst);
                    return;
                }

                //平铺
                int copySize = clearTextureSrc.width;
                Texture2D src = clearTextureSrc as Texture2D;
                for (int i = 0; i < dstSize; i += copySize)
                {
                    for (int j = 0; j < dstSize; j += copySize)
                    {
                        CopyTextureToAtlas_Impl(i, j, src, clearTextureDst);
                    }
                }
            }
        }

        /// <summary>
        /// rect is in UV units on the CopyTexture path and is scaled to pixels. For example, xMin
        /// 0.25 on a 512 atlas gives x 128, and only the size of srcTex decides the copied area.
        /// </summary>
        public void CopyTextureToAtlas(Rect rect,int atlasTextureSize, Texture2D srcTex, Texture dest)
        {
            if (AtlasConfig.kUsingCopyTexture)
            {
                CopyTextureToAtlas_Impl(
                    (int)(rect.xMin * atlasTextureSize),
                    (int)(rect.yMin * atlasTextureSize),
                    srcTex,
                    dest as Texture2D
                );
            }
            else
            {
                BlitTexture(rect, srcTex, dest as RenderTexture);
            }
        }

        public void CopyTextureToAtlas(int posX, int posY, int atlasTextureSize, Texture2D srcTex, Texture dest)
        {
            if (AtlasConfig.kUsingCopyTexture)
            {
                CopyTextureToAtlas_Impl(posX, posY, srcTex, dest as Texture2D);
            }
            else
            {
                // Converts pixels to UV for the blit. On a 512 atlas, posX 128 gives 0.25, and a
                // 64-wide source covers 0.125.
                float srcTexCoveredUV = 1f / atlasTextureSize;

                Rect rect = new Rect(posX * srcTexCoveredUV, posY * srcTexCoveredUV, srcTex.width * srcTexCoveredUV, srcTex.height * srcTexCoveredUV);
                BlitTexture(rect, srcTex, dest as RenderTexture);
            }
        }

        void ClearTexture(RenderTexture renderTexture)
        {
            // Discards the old color and depth before the full-rect blit overwrites the page with
            // the ARGB32 clear texture, if one is registered.
            renderTexture.DiscardContents(true, true);
            Texture clearTextureSrc;
            if (ClearTextureLocator.Instance.TryGetClearTexture(RenderTextureFormat.ARGB32, out clearTextureSrc))
            {
                m_BlitMaterial.SetVector(m_BlitParamId, new Vector4(0, 0, 1, 1));
                Graphics.Blit(clearTextureSrc, renderTexture, m_BlitMaterial);

            }
        }
    }
}
