/*
 * Packs every sprite referenced by a set of troop sprite configs into one runtime RGBA32 texture,
 * then points the configs at sprites cut from it. Init collects unique source sprites as
 * dictionary keys and sorts them. It then walks the same row-packing loop twice: first to measure
 * the atlas height, then to copy pixels and create new sprites stored as the dictionary values.
 * RemapSprites overwrites the configs' arrays in place, and InitSpriteArray rebuilds their
 * lookups. Release destroys the texture and empties the config map, and GetConfig looks configs up
 * by key.
 */
using System;
using System.Collections.Generic;
using Spine.Unity;
using UnityEngine;

namespace FightUnit
{
    public class SpriteSort
    {
        public Sprite sprite;
        public int index;
        public float width;
        public float height;
    }
    // 军阵SpriteRender动态图集
    public class DynamicAltlas
    {
        /// <summary>
        /// The pivot is bottom-centre for every sprite created from the atlas.
        /// </summary>
        private Vector2 m_Pivot = new Vector2(0.5f,0f);
        private Color m_ClearColor = Color.clear;

        private Dictionary<string, TroopsSpriteConfig> m_TroopsSpriteCfgMap = new Dictionary<string, TroopsSpriteConfig>();
        private Texture2D m_altlasTexture;
        private Material m_sharedMaterial;

        /// <summary>
        /// With both paddings at 0, packed textures sit edge to edge.
        /// </summary>
        private int m_PaddingX = 0;
        private int m_PaddingY = 0;
       
        // 备用，加载压缩图集所制作的MoveController
        public Transform fightRoot;

        /// <summary>
        /// The value is a null placeholder filled in during packing. Using the sprite as a key
        /// removes duplicates shared between slots or between configs, so each texture is copied
        /// once.
        /// </summary>
        private void InsertSpritesToMap(ref Sprite[] sprites, ref Dictionary<Sprite, Sprite> spriteMap)
        {
            if (sprites == null || sprites.Length == 0)
            {
                return;
            }

            for (int i = 0; i < sprites.Length; i++)
            {
                var sprite = sprites[i];
                if (sprite != null)
                {
                    spriteMap[sprite] = null;
                }
            }
        }

        /// <summary>
        /// The config's own array is written in place. An entry with no map value, or a null entry,
        /// is left unchanged.
        /// </summary>
        private void RemapSprites(ref Sprite[] sprites, ref Dictionary<Sprite, Sprite> spriteMap)
        {
            if (sprites == null || sprites.Length == 0)
            {
                return;
            }

            for (int i = 0; i < sprites.Length; i++)
            {
                var sprite = sprites[i];
                Sprite destSprite = null;
                if (sprite != null && spriteMap.TryGetValue(sprite, out destSprite))
                {
                    sprites[i] = destSprite;
                }
            }
        }
        
        // 初始化军阵动态图集 迷之bug 如果Image指向同一个sprite会导致图片混乱显示。SpriteRender则没有这个问题
        public void Init(Dictionary<string, TroopsSpriteConfig> TroopsSpriteCfgMap, int maxW = 2048, int maxH = 2048)
        {
            // Re-running Init frees the atlas from the previous call before building a new one.
            if (m_altlasTexture != null)
            {
                GameObject.Destroy(m_altlasTexture);
                m_altlasTexture = null;
            }
            
            Dictionary<Sprite, Sprite> spriteMap = new Dictionary<Sprite, Sprite>();
            List<SpriteSort> sortingList = new List<SpriteSort>();
            
            // The caller's dictionary is kept by reference, not copied.
            m_TroopsSpriteCfgMap = TroopsSpriteCfgMap;
            
            
            foreach (var v in TroopsSpriteCfgMap.Values)
            {
                InsertSpritesToMap(ref v.FrontBigSprites, ref spriteMap);
                InsertSpritesToMap(ref v.FrontSprites, ref spriteMap);
                InsertSpritesToMap(ref v.MiddleBigSprites, ref spriteMap);
                InsertSpritesToMap(ref v.MiddleSprites, ref spriteMap);
                InsertSpritesToMap(ref v.BackSprites, ref spriteMap);
            }

            // The index records dictionary order as the final tie-break. This gives a fixed order
            // even though List.Sort is unstable.
            int index = 0;
            foreach (var sprite in spriteMap.Keys)
            {
                var sortData = new SpriteSort();
                sortData.index =  index;
                index++;
                sortData.sprite = sprite;
                sortData.width = sprite.rect.width;
                sortData.height = sprite.rect.height;
                sortingList.Add(sortData);
            }
            

            // Sprites are sorted by height ascending, then width descending, then index. For
            // example, sizes (40x32), (64x32) and (20x16) sort as 20x16, 64x32, 40x32. The sort
            // uses the sprite rect size, while placement below uses the whole source texture size.
            sortingList.Sort((a, b) =>
            {
                var hCompareRet = a.height.CompareTo(b.height);
                if (hCompareRet != 0)
                {
                    return hCompareRet;
                }

                var wCompareRet = b.width.CompareTo(a.width);
                if (wCompareRet != 0)
                {
                    return wCompareRet;
                }

                return a.index.CompareTo(b.index);
            });

            // This first pass only measures. It uses the same wrap rule as the copy pass, so the
            // height it computes matches where pixels land later.
            int curX = 0;
            int curY = 0;
            int maxHInRow = 0;
            for (int i = 0; i < sortingList.Count; i++)
            {
                var tex = sortingList[i].sprite.texture;
                var texW = tex.width;
                var texH = tex.height;
                // A row wraps once the texture would reach maxW, including when it ends exactly at
                // maxW. For example, with maxW 2048, curX 1024 and width 1024, the texture starts
                // a new row.
                if (curX + texW >= maxW)
                {
                    curX = 0;
                    curY += maxHInRow + m_PaddingY;
                    maxHInRow = 0;
                }

                maxHInRow = Mathf.Max(texH, maxHInRow);
                curX += (texW + m_PaddingX);
            }

            // The width is always maxW, and the height just covers the rows. For example, rows 128
            // and 64 tall give curY 128 and a height of 128 + 64 = 192.
            int curAltlasW = maxW;
            int curAltlasH = curY + maxHInRow + m_PaddingY;

            // This only logs; the texture is still created at the measured height.
            if (curAltlasH >= maxH)
            {
                Debug.LogError(string.Format("{0}X{1}的图集无法装下所有的军阵精灵", curAltlasW, curAltlasH));
            }

            // Clearing the texture first leaves the gaps between packed textures transparent.
            var clearPixels = new Color[curAltlasW * curAltlasH];
            for (int i = 0; i < clearPixels.Length; i++)
            {
                clearPixels[i] = m_ClearColor;
            }
           
            m_altlasTexture = new Texture2D(curAltlasW, curAltlasH, TextureFormat.RGBA32, false);
            m_altlasTexture.SetPixels(clearPixels);

            curX = 0;
            curY = 0;
            maxHInRow = 0;
            
            for (int i = 0; i < sortingList.Count; i++)
            {
                var sprite = sortingList[i].sprite;
                var oldTex = sprite.texture;
                var texW = oldTex.width;
                var texH = oldTex.height;
                if (curX + texW >= maxW)
                {
                    curX = 0;
                    curY += maxHInRow + m_PaddingY;
                    maxHInRow = 0;
                }

                maxHInRow = Mathf.Max(texH, maxHInRow);

                // The source texture's full pixel block is copied, so every source texture must be
                // CPU-readable for GetPixels. Coordinates count from the atlas's bottom-left
                // corner.
                m_altlasTexture.SetPixels(curX, curY, texW, texH, oldTex.GetPixels(0,0,texW, texH));

                Rect rect = new Rect(curX, curY, texW, texH);
                // Sprite.Create runs with its default pixels-per-unit, not the source sprite's.
                Sprite newSprite = Sprite.Create(m_altlasTexture, rect, m_Pivot);
                spriteMap[sprite] = newSprite;
                curX += (texW + m_PaddingX);
            }

            // Remapping has to happen before InitSpriteArray so GetSprite hands out atlas sprites
            // rather than the originals.
            foreach (var v in TroopsSpriteCfgMap.Values)
            {
                RemapSprites(ref v.FrontBigSprites, ref spriteMap);
                RemapSprites(ref v.FrontSprites, ref spriteMap);
                RemapSprites(ref v.MiddleBigSprites, ref spriteMap);
                RemapSprites(ref v.MiddleSprites, ref spriteMap);
                RemapSprites(ref v.BackSprites, ref spriteMap);
                
                v.InitSpriteArray();
            }

          
            // A single Apply uploads all the SetPixels writes. The sprites created above share
            // this texture.
            m_altlasTexture.Apply();
        }

        public void Release()
        {
            if (m_altlasTexture != null)
            {
                GameObject.Destroy(m_altlasTexture);
                m_altlasTexture = null;
            }
            
            // This clears the caller's dictionary given to Init, since it is held by reference.
            m_TroopsSpriteCfgMap.Clear();
        }
        
        /// <summary>
        /// Returns null when the key is unknown or after Release.
        /// </summary>
        public TroopsSpriteConfig GetConfig(string abName)
        {
            TroopsSpriteConfig cfg = null;
            if (m_TroopsSpriteCfgMap.TryGetValue(abName, out cfg))
            {
                return cfg;
            }

            return null;
        }
    }
}
