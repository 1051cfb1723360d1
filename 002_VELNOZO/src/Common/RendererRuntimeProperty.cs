/*
 * Drives one shader property on one renderer between a default value and a target value.
 * DOIntialize caches the property ID and the renderer's shared material. The float and colour
 * subclasses pick start and end values in OnBeforeFade, interpolate in ChangeValue, and put the
 * shared material back in OnAfterFadeIn. DOIntialize must run first, because the later steps read
 * m_nameHash and m_defaultMaterial.
 */
using System;
using UnityEngine;

namespace Common
{
    /// <summary>
    /// 只有两段的渐变
    /// </summary>
    [Serializable]
    public class RendererRuntimeColor:RendererRuntimeProperty
    {
        public Color m_nameHashColor;

        public Color m_nameHashDefaultSrcColor;
        protected Color m_nameHashSrcColor;
        protected Color m_nameHashDstColor;
        
        public override void GetDefaultNameHashValue()
        {
            // Reads the shared material by property name, which makes no per-renderer copy; the
            // public field it fills can otherwise be set in the inspector.
            m_nameHashDefaultSrcColor = m_renderer.sharedMaterial.GetColor(m_nameHashString);
        }

        public override void OnAfterFadeIn()
        {
            // Once OnBeforeFade has read material, sharedMaterial is the renderer's own copy; that
            // copy is swapped for the cached default and destroyed, unless it is the default
            // itself.
            Material instance = m_renderer.sharedMaterial;
            m_renderer.sharedMaterial = m_defaultMaterial;
            if (instance != null && instance != m_defaultMaterial)
                UnityEngine.Object.Destroy(instance);
        }

        public override void ChangeValue(float t)
        {
            // t runs from 0 to 1; with a black source and a white destination, t = 0.5 gives mid
            // grey.
            m_renderer.material.SetColor(m_nameHash,Color.Lerp(m_nameHashSrcColor,m_nameHashDstColor,t));
        }

        public override void OnBeforeFade(bool change)
        {
            // Accessing material gives the renderer its own copy, so the shader swap, the keyword
            // and the fade never touch the shared asset.
            m_renderer.enabled      = true;
            if (m_shader != null)
                m_renderer.material.shader = m_shader;
            if(!string.IsNullOrEmpty(m_keyword))
                m_renderer.material.EnableKeyword(m_keyword);
            
            // Input starts from the stored default; Material starts from whatever the renderer's
            // copy holds now, so a fade reversed midway continues from its current value.
            if (m_valueSource==eValueSource.Input)
            {
                m_nameHashSrcColor = m_nameHashDefaultSrcColor;
            }
            else
            {
                m_nameHashSrcColor = m_renderer.material.GetColor(m_nameHash);
            }

            // VisionBlocker passes true on Block, which fades toward the target value, and false
            // on UnBlock, which fades back to the default.
            if(change)
                m_nameHashDstColor      = (m_nameHashColor);
            else
            {
                m_nameHashDstColor = (m_nameHashDefaultSrcColor);
            }
            
        }
    }
    /// <summary>
    /// 只有两段的渐变
    /// </summary>
    [Serializable]
    public class RendererRuntimeFloat : RendererRuntimeProperty
    {
        public float m_nameHashFloat;

        public float m_nameHashDefaultSrcFloat;
        protected float m_nameHashSrcFloat;
        protected float m_nameHashDstFloat;

        public override void GetDefaultNameHashValue()
        {
            m_nameHashDefaultSrcFloat = m_renderer.sharedMaterial.GetFloat(m_nameHashString);
        }

        public override void OnAfterFadeIn()
        {
            Material instance = m_renderer.sharedMaterial;
            m_renderer.sharedMaterial = m_defaultMaterial;
            if (instance != null && instance != m_defaultMaterial)
                UnityEngine.Object.Destroy(instance);
        }

        public override void ChangeValue(float t)
        {
            m_renderer.material.SetFloat(m_nameHash, Mathf.Lerp(m_nameHashSrcFloat, m_nameHashDstFloat, t));
        }

        public override void OnBeforeFade(bool change)
        {
            m_renderer.enabled = true;
            if (m_shader != null)
                m_renderer.material.shader = m_shader;
            if(!string.IsNullOrEmpty(m_keyword))
                m_renderer.material.EnableKeyword(m_keyword);
            if (m_valueSource==eValueSource.Input)
            {
                m_nameHashSrcFloat = m_nameHashDefaultSrcFloat;
            }
            else
            {
                m_nameHashSrcFloat = m_renderer.material.GetFloat(m_nameHash);
            }

            if(change)
                m_nameHashDstFloat = (m_nameHashFloat);
            else
            {
                m_nameHashDstFloat = (m_nameHashDefaultSrcFloat);
            }
        }
    }

    [Serializable]
    public class RendererRuntimeProperty
    {
        public enum eValueSource
        {
            Material,
            Input
        }

        public Renderer m_renderer;

        public Shader m_shader;
        public string         m_nameHashString;
        public string         m_keyword;
        public eValueSource m_valueSource;

        /// <summary>
        /// When set, the renderer ends hidden after a fade-out. The subclasses override
        /// OnBeforeFade and OnAfterFadeIn without calling these base versions, so for them only
        /// OnAfterFadeOut reads this flag.
        /// </summary>
        public bool m_disableRendererAfterFadeout;
        
        protected int m_nameHash;

        protected Material     m_defaultMaterial;

        public virtual void GetDefaultNameHashValue()
        {
            
        }

        public virtual void DOIntialize()
        {
            // The integer ID avoids a name lookup in the SetColor and SetFloat calls made every
            // frame.
            m_nameHash      = Shader.PropertyToID(m_nameHashString);
            m_defaultMaterial = m_renderer.sharedMaterial;
        }
        
        public virtual void OnAfterFadeIn()
        {
            m_renderer.enabled      = true;
        }

        public virtual void ChangeValue(float t)
        {
            
        }

        public virtual void OnBeforeFade(bool isHitted)
        {
            if (m_disableRendererAfterFadeout)
                m_renderer.enabled      = !isHitted;
            else
                m_renderer.enabled      = isHitted;
        }

        public virtual void OnAfterFadeOut()
        {
            if(m_disableRendererAfterFadeout)
                m_renderer.enabled = false;
        }

    }
}
