/*
 * Sets up runtime texture combining on Awake and drains queued sprite combine requests each frame.
 * Awake picks the low-level combiner only when it is requested and the device supports
 * CopyTexture, and otherwise the raw-data combiner. It also registers the configured clear
 * textures and property names with ClearTextureLocator. Sprite names select an atlas config by
 * being numeric or by prefix, and requests are queued, then processed in Update between
 * BeginCombine and EndCombine.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;
namespace CombineUtils
{
    [Serializable]
    public class ClearTextureConfig
    {
        public RenderTextureFormat renderTextureFormat;
        public bool canUsedToClearTexture;
        /// <summary>
        /// Defaults to true, unlike the other flags.
        /// </summary>
        public bool canUsedToClearRenderTexture = true;
        public bool canUsedToClearRawData;
        public bool applyNotReadable;
        public Texture2D texture;
    }

    public class TextureCombineLocatorMono : MonoBehaviour
    {
        /// <summary>
        /// Copied into SkinnedMeshTextureCombiner.kLowLevelTextureCombine, and combined with
        /// CopyTexture support to choose the sprite combiner.
        /// </summary>
        public bool useLowLevelTextureCombine;

        public ClearTextureConfig[] m_TextureForClearBits;
        public string[] m_PropertyNameShouldClearBits;

        [Serializable]
        public class SpriteAtlasCombineConfig
        {
            public string prefix;
            public bool enabled;
            public int size = 512;
        }
        /// <summary>
        /// Limit used in Update. Only successful combines count against it.
        /// </summary>
        public int m_SpriteCombinePerFrameMax = 8;
        /// <summary>
        /// name 是否是数字的配置，数字代替前缀
        /// </summary>
        public SpriteAtlasCombineConfig m_SpriteAtlasCombineConfigNumber;
        /// <summary>
        /// Checked in array order after the numeric config, and the first enabled prefix match
        /// wins.
        /// </summary>
        public SpriteAtlasCombineConfig[] m_RuntimeTextureCombineSpriteNamePrefix;

        public bool enabledSpriteCombine = true;
        public bool enabledSkinMeshTextureCombine = true;

        /// <summary>
        /// Set in Awake, so it is null before the component has woken.
        /// </summary>
        public static TextureCombineLocatorMono Instance { get; private set; }
        public SpriteTextureCombineBase spriteTextureCombine { get; private set; }
        public TextureCombineRawData textureCombine { get; private set; }
        
        Queue<SpriteCombineCacheRequest> m_SpriteCombineCacheRequest = new Queue<SpriteCombineCacheRequest>();

        private void Awake()
        {
            Instance = this;
            SkinnedMeshTextureCombiner.kLowLevelTextureCombine = useLowLevelTextureCombine;

            // CopyTexture is assumed available unless SystemInfo reports none. Without it, the
            // raw-data sprite combiner is used even when the low-level one was requested.
            AtlasConfig.kUsingCopyTexture = true;
            if (SystemInfo.copyTextureSupport == CopyTextureSupport.None)
            {
                AtlasConfig.kUsingCopyTexture = false;
            }

            if (useLowLevelTextureCombine && AtlasConfig.kUsingCopyTexture)
            {
                spriteTextureCombine = new SpriteTextureCombineLowLevel();
                spriteTextureCombine.Initialize();
            }
            else
            {
                spriteTextureCombine = new SpriteTextureCombineRawData();
                spriteTextureCombine.Initialize();
            }

            //set clean
            var clearTextureLocator = ClearTextureLocator.Instance;
            clearTextureLocator.SetRawTextureDataClearBitsPropertyID(0);
            if (m_TextureForClearBits != null)
            {
                foreach (var item in m_TextureForClearBits)
                {
                    clearTextureLocator.SetRawTextureDataClearBits(item);
                }
            }

            if (m_PropertyNameShouldClearBits != null)
            {
                foreach (var item in m_PropertyNameShouldClearBits)
                {
                    clearTextureLocator.SetRawTextureDataClearBitsPropertyName(item);
                }
            }
        }

        /// <summary>
        /// Pending requests are completed with their original sprite and no atlas before the queue
        /// and the combiner's caches are cleared.
        /// </summary>
        public void ClearSpriteTextureCombine()
        {
            foreach (var item in m_SpriteCombineCacheRequest) item.DoneLoad(item.sprite, null);
            m_SpriteCombineCacheRequest.Clear();
            spriteTextureCombine.Clear(false);
        }

        /// <summary>
        /// A name that parses as an int, such as "1024", goes to the numeric config when that
        /// config is enabled. Otherwise the first enabled prefix match applies, and null means the
        /// sprite is not combined.
        /// </summary>
        public SpriteAtlasCombineConfig GetTextureAtlasNameFromSpriteName(string spriteName)
        {
            int number;
            if (m_SpriteAtlasCombineConfigNumber.enabled && int.TryParse(spriteName, out number))
            {
                return m_SpriteAtlasCombineConfigNumber;
            }
            for (int i = 0; i < m_RuntimeTextureCombineSpriteNamePrefix.Length; i++)
            {
                var spriteAtlasCombineConfig = m_RuntimeTextureCombineSpriteNamePrefix[i];
                if (spriteAtlasCombineConfig.enabled && spriteName.StartsWith(spriteAtlasCombineConfig.prefix))
                {
                    return spriteAtlasCombineConfig;
                }
            }
            return null;
        }

        /// <summary>
        /// The cache is checked first, so an already combined sprite reports isCached even if its
        /// config has since been disabled.
        /// </summary>
        public SpriteCombineState IsSpriteCombined(string spriteName, out SpriteCache outSprite)
        {
            if (spriteTextureCombine.FindSprite(spriteName, out outSprite))
            {
                return SpriteCombineState.isCached;
            }

            if(GetTextureAtlasNameFromSpriteName(spriteName) != null)
                return SpriteCombineState.shouldCombine;
            
            return SpriteCombineState.notSupport;
        }

        /// <summary>
        /// The sprite name must map to a config, since a null config fails at the Initialize call.
        /// The config's prefix becomes the atlas name, so every sprite sharing a prefix goes into
        /// one atlas.
        /// </summary>
        public SpriteCombineCacheRequest CombineTextureAndGenerateSpriteRequest(Sprite sprite)
        {
            var spriteAtlasCombineConfig = GetTextureAtlasNameFromSpriteName(sprite.name);
            var req = Pools.ObjectRecyclablePool<SpriteCombineCacheRequest>.Get();
            req.Initialize(sprite, spriteAtlasCombineConfig.prefix, spriteAtlasCombineConfig.size);
            m_SpriteCombineCacheRequest.Enqueue(req);
            return req;
        }

        public void Release(SpriteCombineCacheRequest req)
        {
            Pools.ObjectRecyclablePool<SpriteCombineCacheRequest>.Recycle(req);
        }

        /// <summary>
        /// Processes queued requests in order within one Begin/End pair. Since the check is
        /// processedCount &lt;= max, a max of 8 stops after the ninth success. Cache hits and
        /// failures do not count, so they can empty more of the queue in one frame.
        /// </summary>
        private void Update()
        {
            int processedCount = 0;
            SpriteTextureCombineBase usingSpriteTextureCombine = spriteTextureCombine;

            if (m_SpriteCombineCacheRequest.Count > 0)
            {
                usingSpriteTextureCombine.BeginCombine();
                do
                {
                    var req = m_SpriteCombineCacheRequest.Dequeue();
                    var sprite = req.sprite;
                    SpriteCache spriteCache;
                    Sprite newSprite = null;
                    SpriteAtlas spriteAtlas = null;
                    // Checked per request because an earlier request in the same queue may already
                    // have combined a sprite of the same name.
                    if (!usingSpriteTextureCombine.FindSprite(sprite.name, out spriteCache))
                    {
                        Sprite outSprite;
                        SpriteAtlas outSpriteAtlas;
                        if (usingSpriteTextureCombine.CombineTextureAndGenerateSprite(req.textureAtlasName, req.atlasTextureSize, sprite, out outSprite, out outSpriteAtlas))
                        {
                            processedCount++;
                        }
                        else
                        {
                            Debug.LogErrorFormat("unable to CombineTextureAndGenerateSprite {0}", sprite.name);
                        }
                        newSprite = outSprite;
                        spriteAtlas = outSpriteAtlas;
                    }
                    else
                    {
                        newSprite = spriteCache.sprite;
                        spriteAtlas = spriteCache.spriteAtlas;
                    }
                    // On failure the combiner returns the original sprite and a null atlas, and
                    // these are handed to the request unchanged.
                    req.DoneLoad(newSprite, spriteAtlas);

                } while (processedCount <= m_SpriteCombinePerFrameMax && m_SpriteCombineCacheRequest.Count > 0);
                // Applies each atlas written in this frame once, after all of its sprites were
                // copied.
                usingSpriteTextureCombine.EndCombine();
            }

            // Called every frame, whether or not requests were processed.
            usingSpriteTextureCombine.OnUpdate();
        }

        private void OnApplicationQuit()
        {
            spriteTextureCombine.OnApplicationQuit();
        }
        private void OnDestroy()
        {
            spriteTextureCombine.OnDestroy();
        }
    }
}
