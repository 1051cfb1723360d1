/*
 * Records each child renderer's color property and start and end colors once in Awake, then blends
 * between them by a fraction through a shared MaterialPropertyBlock; subclasses drive that
 * fraction from LateUpdate. The component starts disabled, and Play and Stop only toggle enabled,
 * which starts and stops the per-frame work.
 */
using Common;
using CustomShaders;
using Rendering;
using UnityEngine;

namespace GameState.Effect
{
    public class EffectModifierFadeBase : MonoBehaviour, IEffectModifier
    {
        /// <summary>
        /// One entry per child renderer found in Awake; colorData is null for renderers whose
        /// material has neither color property.
        /// </summary>
        protected MaterialPropertyBlockColorData[] m_MaterialColorInfoList;
        protected float m_TimePassed = 0;

        public int ModifierId { get; set; }

        protected virtual void Awake()
        {
            var renderers = GetComponentsInChildren<Renderer>();
            m_MaterialColorInfoList = new MaterialPropertyBlockColorData[renderers.Length];
            for (int i = 0; i < renderers.Length; i++)
            {
                var r = renderers[i];
                MaterialPropertyBlockColorData mpbcInfo = new MaterialPropertyBlockColorData();

                // sharedMaterial is only read here; colors are applied later through property
                // blocks.
                var mat = r.sharedMaterial;
                var colorData = GenMaterialInfos(mat);
                mpbcInfo.colorData = colorData;
                mpbcInfo.renderer = r;
                m_MaterialColorInfoList[i] = mpbcInfo;
            }

            // Disabled until Play, so subclass LateUpdate does not run before a fade starts.
            enabled = false;
        }

        public virtual void Stop()
        {
            if (!enabled)
                return;
            enabled = false;
        }

        public virtual void Play(int flag)
        {
            if (enabled)
                return;
            enabled = true;
        }

        private ColorData GenMaterialInfos(Material material)
        {
            ColorData colorData = new ColorData();
            // The tint color is preferred when the material has both properties.
            if (material.HasProperty(ShaderHelper.propID_TintColor))
                colorData.nameId = ShaderHelper.propID_TintColor;
            else if (material.HasProperty(ShaderHelper.propID_Color))
                colorData.nameId = ShaderHelper.propID_Color;
            else
                return null;

            var color = material.GetColor(colorData.nameId);
            // A color with alpha near zero blends from black (alpha 1) to itself; any other color
            // blends from itself with alpha 0 up to itself. Example: (1, 0.5, 0, 0.8) at t 0.5
            // gives (1, 0.5, 0, 0.4).
            if (color.a < float.Epsilon)
            {
                colorData.startColor = Color.black;
                colorData.endColor = color;
            }
            else
            {
                colorData.startColor = color;
                colorData.endColor = color;
                colorData.startColor.a = 0;
            }

            return colorData;
        }

        protected void OnRenderersShow()
        {
            for (int i = 0; i < m_MaterialColorInfoList.Length; i++)
            {
                m_MaterialColorInfoList[i].renderer.enabled = true;
            }
        }

        protected void OnRenderersHide()
        {
            for (int i = 0; i < m_MaterialColorInfoList.Length; i++)
            {
                m_MaterialColorInfoList[i].renderer.enabled = false;
            }
        }

        protected virtual void UpdateRender(float t)
        {
            // One shared block is reused for every renderer; MaterialPropertyBlockUtlis.Initialize
            // must have run so that it is not null.
            var emptyMpb = MaterialPropertyBlockUtlis.emptyMaterialPropertyBlock;
            for (int i = 0; i < m_MaterialColorInfoList.Length; i++)
            {
                var mBlockInfo = m_MaterialColorInfoList[i];
                var colorInfo = mBlockInfo.colorData;
                if (colorInfo != null)
                {
                    var r = mBlockInfo.renderer;
                    // Reading the renderer's current block first keeps its other overrides; only
                    // the one color is replaced before the block is written back.
                    r.GetPropertyBlock(emptyMpb);
                    // Color.Lerp clamps t to 0..1, so fractions past either end hold the end
                    // color.
                    emptyMpb.SetColor(colorInfo.nameId, Color.Lerp(colorInfo.startColor, colorInfo.endColor, t));
                    r.SetPropertyBlock(emptyMpb);
                }
            }
        }
    }
}
