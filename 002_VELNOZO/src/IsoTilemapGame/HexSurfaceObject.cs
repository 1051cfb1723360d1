/*
 * Draws a hex-map surface sprite on a child named SpriteObject, created in Awake if absent. It
 * tints the sprite through the renderer colour, or through an _AddColor shader property set with a
 * material property block.
 */
using Rendering;
using System;
using UnityEngine;

namespace IsoTilemapGame
{
    public class HexSurfaceObject : HexTilemapObject
    {
        [HideInInspector]
        public int Type = 0;

        private SpriteRenderer m_spriteObject;
        private MaterialPropertyBlock m_MatPropertyBlock = MaterialPropertyBlockUtlis.emptyMaterialPropertyBlock;

        void Awake()
        {
            Transform spriteTf = transform.Find("SpriteObject");
            if (spriteTf == null)
            {
                spriteTf = new GameObject("SpriteObject").transform;
                m_spriteObject = spriteTf.gameObject.AddComponent<SpriteRenderer>();
                spriteTf.parent = transform;
                spriteTf.localPosition = Vector3.zero;
            }
            else
            {
                m_spriteObject = spriteTf.GetComponent<SpriteRenderer>();
                if (m_spriteObject == null)
                    m_spriteObject = spriteTf.gameObject.AddComponent<SpriteRenderer>();
            }
        }

        /// <summary>
        /// Setting a new sprite also resets _AddColor to black.
        /// </summary>
        public void SetSprite(Sprite sprite)
        {
            m_spriteObject.sprite = sprite;
            SetSpriteAddColor(Color.black);
        }

        public void SetSpriteColor(Color color)
        {
            m_spriteObject.color = color;
        }

        public Color GetSpriteColor()
        {
            return m_spriteObject.color;
        }

        public void SetSpriteAddColor(Color color)
        {
            // The renderer's current block is read first so that other properties already on it
            // are kept when it is written back.
            m_spriteObject.GetPropertyBlock(m_MatPropertyBlock);
            m_MatPropertyBlock.SetColor("_AddColor", color);
            m_spriteObject.SetPropertyBlock(m_MatPropertyBlock);
        }
    }
}
