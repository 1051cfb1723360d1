/*
 * Records the shared materials of the child renderers in Awake so that Revert can put them back
 * later. This is useful after other code swaps materials, for example a RendererLOD entry. Revert
 * relies on Awake having run, because m_config is only created there.
 */
using UnityEngine;

namespace Rendering
{
    public class RendererDefault : MonoBehaviour
    {
        public class RendererDefaultConfig
        {
            public Renderer m_renderer;
            public Material[] m_materials;
        }
        protected RendererDefaultConfig[] m_config;

        void Awake()
        {
            // Only renderers found by this call at Awake time are tracked. Renderers added later
            // are never reverted.
            Renderer[] renderers = GetComponentsInChildren<Renderer>();
            m_config = new RendererDefaultConfig[renderers.Length];
            for (int index = 0; index < renderers.Length; index++)
            {
                RendererDefaultConfig tempConfig = new RendererDefaultConfig();
                tempConfig.m_renderer = renderers[index];
                tempConfig.m_materials = renderers[index].sharedMaterials;
                m_config[index] = tempConfig;
            }
        }

        public void Revert()
        {
            for (int index = 0; index < m_config.Length; index++)
            {
                RendererDefaultConfig config = m_config[index];
                // The recorded array is assigned back as sharedMaterials. This affects the
                // renderer's shared materials rather than per-instance copies.
                config.m_renderer.sharedMaterials = config.m_materials;
            }
        }
    }
}
