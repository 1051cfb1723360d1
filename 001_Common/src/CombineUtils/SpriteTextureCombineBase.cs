/*
 * Packs individual sprite textures into runtime atlas textures and hands back sprites that point
 * into them. A SpriteAtlas records one atlas: its texture, a shelf packer sized to the atlas, and
 * the sprites cut from it. For each atlas name, the low-level combiner keeps the atlas currently
 * being filled and opens a new one when a sprite no longer fits. All atlases stay in
 * m_SpriteAtlasCache and all sprites in m_SpriteCache, keyed by source sprite name. OnUpdate
 * periodically removes unreferenced atlases, one per check, destroying their sprites and freeing
 * their textures.
 */
namespace CombineUtils
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public class SpriteAtlas : Common.RefObject, AssetBundleSystem.IAssetRef
    {
        public string name { get; set; }
        /// <summary>
        /// Keyed by source sprite name. RemoveSpriteAtlas sets it to null once the atlas is torn
        /// down.
        /// </summary>
        public Dictionary<string, Sprite> sprites = new Dictionary<string, Sprite>();
        public string textureName;

        public TextureAtlas textureAtlas;
        public ShelfNextFitBinPack packer = new ShelfNextFitBinPack();

        public AssetBundleSystem.eUnLoadFlag unloadFlag { get; set; }

        public void MarkUnloadFalse()
        {

        }

        protected override void DeleteSelf()
        {
        }

        /// <summary>
        /// Uploads pending pixel changes and releases the CPU copy, so CPU-side reads and writes of
        /// the texture stop working; the flag records this on the atlas.
        /// </summary>
        public void FinishWrite(){
            textureAtlas.texture2D.Apply(false, true);
            textureAtlas.makeNoLongerReadable = true;
        }
        /// <summary>
        /// Uploads pending changes but keeps the texture readable for further packing.
        /// </summary>
        public void ApplyChange(){
            textureAtlas.texture2D.Apply(false);
        }
        public TextureFormat format;
        public int bitsPerBlock;
        public byte[] rawData;
    }

    public abstract class SpriteTextureCombineBase
    {
        /// <summary>
        /// Both shutdown hooks pass true, which empties the caches without freeing textures or
        /// destroying sprites.
        /// </summary>
        internal void OnApplicationQuit()
        {
            Clear(true);
        }

        internal void OnDestroy()
        {
            Clear(true);
        }
        public Action<SpriteAtlas> onSpriteCombine;
        /// <summary>
        /// Maps each source sprite name to its combined sprite and atlas; FindSprite reads from it.
        /// </summary>
        protected Dictionary<string, SpriteCache> m_SpriteCache = new Dictionary<string, SpriteCache>();

        /// <summary>
        /// Maps an atlas name to the atlas that new sprites go into. A full atlas is replaced here
        /// but stays in m_SpriteAtlasCache.
        /// </summary>
        protected Dictionary<string, SpriteAtlas> m_CurrentSpriteAtlas = new Dictionary<string, SpriteAtlas>();
        protected List<SpriteAtlas> m_SpriteAtlasCache = new List<SpriteAtlas>();
        public List<SpriteAtlas> spriteAtlasCache { get { return m_SpriteAtlasCache; } }

        public abstract bool CombineTextureAndGenerateSprite(string atlasTextureName, int atlasTextureSize, Sprite sprite, out Sprite outSprite, out SpriteAtlas outSpriteAtlas, bool applyTexture = true);

        public bool FindSprite(string name, out SpriteCache outSprite)
        {
            if (m_SpriteCache.TryGetValue(name, out outSprite))
            {
                return true;
            }

            return false;
        }

        public void Initialize()
        {
        }
        public float m_ReleaseCheckTimeInterval = 33f;
        public float m_ReleaseCheckTimePass;

        /// <summary>
        /// Adds up deltaTime and only scans once 33 seconds (the default interval) have passed,
        /// then restarts the count. At most one atlas is removed per scan: the first one whose
        /// ReferencedCount is zero or less and whose packer is null.
        /// </summary>
        public void OnUpdate()
        {
            m_ReleaseCheckTimePass += Time.deltaTime;
            if(m_ReleaseCheckTimePass < m_ReleaseCheckTimeInterval){
                return;
            }
            m_ReleaseCheckTimePass = 0;

		    for (int i = 0; i < m_SpriteAtlasCache.Count; i++) {
                SpriteAtlas atlas = m_SpriteAtlasCache[i];
                if (atlas.ReferencedCount <= 0 && atlas.packer == null)
                {
                    m_SpriteAtlasCache.RemoveAt(i);
                    RemoveSpriteAtlas(atlas);
                    return;
                }
            }
        }

        public abstract void Clear(bool flag);
        public abstract void BeginCombine();
        public abstract void EndCombine();
        protected abstract void RemoveSpriteAtlas(SpriteAtlas spriteAtlas);
        
        /// <summary>
        /// Increments with each created atlas and becomes part of its texture name, so texture
        /// names differ even when atlas names and sizes are equal.
        /// </summary>
        protected int m_AtlasTextureGUID;
    }

    public class SpriteTextureCombineLowLevel : SpriteTextureCombineBase
    {
        bool CreateSpriteAltas(string atlasTextureName, int atlasTextureSize, out SpriteAtlas newAtlasTexture)
        {
            // Platform default format. On unlisted platforms it stays ETC2.
            TextureFormat subTextureFormat = TextureFormat.ETC2_RGBA8;
            switch (Application.platform)
            {
                case RuntimePlatform.Android:
                    {
                        subTextureFormat = TextureFormat.ETC2_RGBA8;
                        break;
                    }
                case RuntimePlatform.IPhonePlayer:
                    {
                        subTextureFormat = TextureFormat.ASTC_4x4;
                        break;
                    }
                case RuntimePlatform.WindowsPlayer:
                case RuntimePlatform.WindowsEditor:
                    {
                        subTextureFormat = TextureFormat.DXT5;
                        break;
                    }
            }

            return CreateSpriteAltas(atlasTextureName, atlasTextureSize, subTextureFormat, out newAtlasTexture);
        }

        /// <summary>
        /// Returns false with no atlas when the texture allocation fails. For example, an atlas
        /// named "ui" that is the third one created, at size 1024, gets the texture name
        /// "ui(runtimeSpriteAtlas_2_1024)", since the GUID counts from 0.
        /// </summary>
        bool CreateSpriteAltas(string atlasTextureName, int atlasTextureSize, TextureFormat subTextureFormat, out SpriteAtlas newAtlasTexture)
        {
            TextureAtlas combinedAtlasTextureCache = TextureCombineLowLevel.Instance.AllocTexture(atlasTextureSize, subTextureFormat);
            if (combinedAtlasTextureCache == null)
            {
                newAtlasTexture = null;
                return false;
            }

            SpriteAtlas newAltasSprite = new SpriteAtlas();
            newAltasSprite.format = subTextureFormat;
            newAltasSprite.textureAtlas = combinedAtlasTextureCache;
            newAltasSprite.name = atlasTextureName;
            newAltasSprite.textureName = string.Format("{0}({1}_{2}_{3})", newAltasSprite.name, "runtimeSpriteAtlas", m_AtlasTextureGUID, atlasTextureSize);
            combinedAtlasTextureCache.texture.name = newAltasSprite.textureName;
            // The packer covers the whole square atlas.
            newAltasSprite.packer.Init(atlasTextureSize, atlasTextureSize);

            m_AtlasTextureGUID++;
            newAtlasTexture = newAltasSprite;
            return true;
        }

        /// <summary>
        /// Packs the sprite's whole texture, in that texture's own format, into the atlas currently
        /// open under atlasTextureName. On failure it returns false, hands back the original sprite
        /// and sets the atlas to null.
        /// </summary>
        public override bool CombineTextureAndGenerateSprite(string atlasTextureName, int atlasTextureSize, Sprite sprite, out Sprite outSprite, out SpriteAtlas outSpriteAtlas, bool applyTexture = true)
        {
            Texture2D texture2D = sprite.texture;
            TextureFormat format = texture2D.format;

            SpriteAtlas textureAtlasCache;
            bool hasError = false;
            if (m_CurrentSpriteAtlas.TryGetValue(atlasTextureName, out textureAtlasCache))
            {
                // An open atlas only accepts sprites in its own format, and a mismatch fails
                // without opening a new atlas.
                if (textureAtlasCache.format != format)
                {
                    hasError = true;
                }
            }
            else if (CreateSpriteAltas(atlasTextureName, atlasTextureSize, format, out textureAtlasCache))
            {
                    m_CurrentSpriteAtlas.Add(atlasTextureName, textureAtlasCache);
                    m_SpriteAtlasCache.Add(textureAtlasCache);
            }
            else
            {
                hasError = true;
            }

            if (hasError)
            {
                Debug.LogErrorFormat("Unable To Pack Sprite {0} {1}", sprite.name, format);

                outSprite = sprite;

                outSpriteAtlas = null;

                return false;
            }

            Node node;

            // When the atlas is full, it stops being the current atlas for this name and exactly
            // one fresh atlas is tried. A sprite larger than the atlas fails there as well, and
            // that fresh texture is freed.
            if (!textureAtlasCache.packer.Insert(texture2D.width, texture2D.height, out node))
            {
                m_CurrentSpriteAtlas.Remove(atlasTextureName);

                // The new atlas uses the sprite's format. It is cached only when allocation
                // succeeds and the sprite fits in it.
                if (!CreateSpriteAltas(atlasTextureName, atlasTextureSize, format, out textureAtlasCache))
                {
                    hasError = true;
                }
                else if (!textureAtlasCache.packer.Insert(texture2D.width, texture2D.height, out node))
                {
                    TextureCombineLowLevel.Instance.FreeTexture(textureAtlasCache.textureAtlas);
                    hasError = true;
                }
                else
                {
                    m_CurrentSpriteAtlas.Add(atlasTextureName, textureAtlasCache);
                    m_SpriteAtlasCache.Add(textureAtlasCache);
                }


                if (hasError)
                {
                    Debug.LogErrorFormat("Unable To Pack Sprite {0} {1}", sprite.name, format);
                    outSprite = sprite;
                    outSpriteAtlas = null;
                    return false;
                }
            }

            // Copies the full source texture to the packed node's corner.
            TextureCombineLowLevel.Instance.CopyTextureToAtlas(node.x, node.y, atlasTextureSize, sprite.texture, textureAtlasCache.textureAtlas.texture);
            if(onSpriteCombine != null)
                onSpriteCombine.Invoke(textureAtlasCache);
            // Converts the pivot from pixels to a 0..1 fraction of the texture. For example, pivot
            // (32, 16) on a 64×32 texture gives (0.5, 0.5).
            Vector2 normalizedPivot = new Vector2(sprite.pivot.x / texture2D.width, sprite.pivot.y / texture2D.height);
            // The new sprite covers exactly the packed node, at 100 pixels per unit, with a
            // full-rect mesh.
            outSprite = Sprite.Create(textureAtlasCache.textureAtlas.texture2D, new Rect(node.x, node.y, texture2D.width, texture2D.height), normalizedPivot, 100f, 0, SpriteMeshType.FullRect);
            string spriteName = sprite.name;


            // Appending the atlas texture name sets combined sprites apart from their sources by
            // name, for example "icon@ui(runtimeSpriteAtlas_2_1024)".
            outSprite.name = spriteName + "@" + textureAtlasCache.textureName;

            // Both dictionaries use Add, which throws on a repeated key, so a sprite name can be
            // combined only once while it is cached.
            m_SpriteCache.Add(spriteName, new SpriteCache { sprite = outSprite, spriteAtlas = textureAtlasCache });
            textureAtlasCache.sprites.Add(spriteName, outSprite);

            outSpriteAtlas = textureAtlasCache;
            return true;
        }

        public override void Clear(bool isQuitApp)
        {
            // Returns early when no sprite is cached, even if atlases exist.
            if (m_SpriteCache.Count == 0)
            {
                return;
            }

            // Textures are freed and sprites destroyed only when not quitting. Past the early
            // return, the collections are emptied in both cases.
            if(!isQuitApp){
            foreach (var sprite in m_SpriteAtlasCache)
            {
                    TextureCombineLowLevel.Instance.FreeTexture(sprite.textureAtlas);
            }
            }
            m_SpriteAtlasCache.Clear();
            m_CurrentSpriteAtlas.Clear();

             if(!isQuitApp){
            foreach (var kv in m_SpriteCache)
            {
                UnityEngine.Object.DestroyImmediate(kv.Value.sprite, true);
            }
            }
            m_SpriteCache.Clear();
        }

        /// <summary>
        /// Destroys only the sprites still present in m_SpriteCache; the atlas texture is freed
        /// after the loop regardless.
        /// </summary>
        protected override void RemoveSpriteAtlas(SpriteAtlas spriteAtlas)
        {
            var spriteLst = spriteAtlas.sprites;
            spriteAtlas.sprites = null;

            //从_spriteCache中移除小图
            foreach (var sp in spriteLst)
            {
                SpriteCache sc;
                if (m_SpriteCache.TryGetValue(sp.Key, out sc))
                {
                    m_SpriteCache.Remove(sp.Key);

                        UnityEngine.Object.DestroyImmediate(sc.sprite, true);
                }
            }

            TextureCombineLowLevel.Instance.FreeTexture(spriteAtlas.textureAtlas);
        }
        public override void BeginCombine()
        {
        }
        public override void EndCombine()
        {
        }
    }
}
