/*
 * Fades every child renderer of the object, inactive ones included, by lerping the alpha of a
 * cached colour property through material property blocks. At the ends of the range it switches
 * the renderers off or on. Awake caches the renderers and, for each one whose shared material has
 * propID_TintColor or propID_Color, a full end colour and a zero-alpha start colour. OnUpdate
 * forwards the lerp value to OnUpdateRender, and OnDespawn clears each renderer's property block.
 */
using UnityEngine;
using Rendering;
using CustomShaders;

namespace ActorSystem
{
    public class RendererFader : RendererModifier
    {
        public class MaterialPropertyBlockColorInfo
        {
            public int nameId;
            public Color startColor;
            public Color endColor;
        }

        private enum eFaderState
        {
            NONE,
            SHOW,
            HIDE
        }

        /// <summary>
        /// HIDE after a value above 1, SHOW after one below 0, NONE while in range; it is reset to
        /// NONE on spawn, so repeated calls past the same end do nothing.
        /// </summary>
        private eFaderState m_FaderState;
        private Renderer[] m_CacheRenderers;
        /// <summary>
        /// Parallel by index to m_CacheRenderers. An entry stays null when the material has neither
        /// colour property, and such renderers are skipped while fading.
        /// </summary>
        private MaterialPropertyBlockColorInfo[] m_CachedMaterialPropertyBlock;

        public override void OnSpawn()
        {
            m_FaderState = eFaderState.NONE;
        }

        public override void Play(bool loop = true)
        {
            
        }

        public override void SetEnable(bool value)
        {
            enabled = value;

          
        }

        public override void OnDespawn()
        {
            // Clearing the blocks drops the fade colours. Renderers disabled by a hide stay
            // disabled.
            for (int i = 0; i < m_CacheRenderers.Length; ++i)
            {
                m_CacheRenderers[i].SetPropertyBlock(null);
            }
        }

        public override void OnUpdate(float lerpValue)
        {
            // Guards against calls that arrive before Awake has filled the cache.
            if (m_CacheRenderers == null) return;

            OnUpdateRender(lerpValue);
        }

        void Awake()
        {
            m_CacheRenderers = GetComponentsInChildren<Renderer>(true);
            m_CachedMaterialPropertyBlock = new MaterialPropertyBlockColorInfo[m_CacheRenderers.Length];

            MaterialPropertyBlock block = MaterialPropertyBlockUtlis.emptyMaterialPropertyBlock;
            //获取颜色Shader的Alpha值
            for (int i = 0; i < m_CacheRenderers.Length; ++i)
            {
                var render = m_CacheRenderers[i];
                var param = m_CachedMaterialPropertyBlock[i];
                // TintColor is checked first, so a material that has both properties uses it.
                if (render.sharedMaterial.HasProperty(ShaderHelper.propID_TintColor))
                {
                    param = new MaterialPropertyBlockColorInfo();
                    param.nameId = ShaderHelper.propID_TintColor;
                }
                else if (render.sharedMaterial.HasProperty(ShaderHelper.propID_Color))
                {
                    param = new MaterialPropertyBlockColorInfo();
                    param.nameId = ShaderHelper.propID_Color;
                }
                else
                {
                    continue;
                }
                // Reads the colour from the renderer's property block, or from the shared material
                // when no block is set. The end colour is that colour and the start colour is the
                // same colour with zero alpha.
                render.GetPropertyBlock(block);

                Color baseColor = block.isEmpty ? render.sharedMaterial.GetColor(param.nameId) : block.GetColor(param.nameId);
                param.startColor = baseColor;
                param.endColor = baseColor;
                param.startColor.a = 0.0f;
                m_CachedMaterialPropertyBlock[i] = param;
            }
        }

        public void OnUpdateRender(float lerpValue)
        {
            // Only values strictly outside 0 to 1 toggle the enabled state. Exactly 0 and 1 take
            // the lerp branch, so they set colours but never enable or disable.
            if(lerpValue > 1)
            {
                if (m_FaderState == eFaderState.HIDE)
                    return; 

                m_FaderState = eFaderState.HIDE;
                OnRendererHide();
            }
            else if (lerpValue < 0)
            {
                if (m_FaderState == eFaderState.SHOW)
                    return;

                m_FaderState = eFaderState.SHOW;
                OnRendererShow();
            }
            else
            {
                // The in-range branch does not re-enable renderers, so after a hide it updates
                // colours on disabled renderers until a value below 0 arrives.
                m_FaderState = eFaderState.NONE;
                MaterialPropertyBlock block = MaterialPropertyBlockUtlis.emptyMaterialPropertyBlock;
                for (int i = 0; i < m_CachedMaterialPropertyBlock.Length; ++i)
                {
                    MaterialPropertyBlockColorInfo param = m_CachedMaterialPropertyBlock[i];
                    if (param == null)
                        continue;
                    Renderer render = m_CacheRenderers[i];

                    // The lerp runs from end to start, so 0 gives full alpha and 1 gives none:
                    // with an end alpha of 1, a value of 0.25 yields alpha 0.75.
                    Color color = Color.Lerp(param.endColor, param.startColor, lerpValue);
                    // Reading the current block first keeps other properties already set on the
                    // renderer; one block from MaterialPropertyBlockUtlis is reused for all
                    // renderers.
                    render.GetPropertyBlock(block);
                    block.SetColor(param.nameId, color);
                    render.SetPropertyBlock(block);
                }
            }
        }

        private void OnRendererShow()
        {
            foreach (var item in m_CacheRenderers)
            {
                item.enabled = true;
            }
        }

        private void OnRendererHide()
        {
            foreach (var item in m_CacheRenderers)
            {
                item.enabled = false;
            }
        }
    }
}
