/*
 * Applies a per-level list of renderer states. Each RendererLODConfig entry sets one renderer's
 * enabled flag and shared materials when its level is chosen. Registration with RendererLODManager
 * is tracked by m_isRegistered, so matching add and remove calls happen once per enable and
 * disable cycle.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Rendering
{
    [System.Serializable]
    public class RendererLODConfig
    {
        /// <summary>
        /// There is one entry per renderer per level. Several entries can share a level to change
        /// several renderers together.
        /// </summary>
        public Renderer m_renderer;
        public Material[] m_materials;
        public bool m_enable;
        public int m_LODLevel;
    }

    public class RendererLOD : LODBase
    {
        [SerializeField]
        public List<RendererLODConfig> m_config = new List<RendererLODConfig>();

        // 是否不被全局LOD开关影响
        public bool m_isOverriderGlobalLOD = false;

        /// <summary>
        /// This flag keeps OnDisable and OnDestroy from both removing the component. It also skips
        /// manager calls when nothing has changed.
        /// </summary>
        protected bool m_isRegistered = false;
        protected override void OnEnable()
        {
            if (!m_isRegistered)
            {
                m_isRegistered = true;
                Common.Singleton<RendererLODManager>.Instance().AddRendererLOD(this);
            }
        }

        protected override void OnDisable()
        {
            if (m_isRegistered)
            {
                m_isRegistered = false;
                Common.Singleton<RendererLODManager>.Instance().RemoveRendererLOD(this);
            }
        }
        protected override void OnDestroy()
        {
            if (m_isRegistered)
            {
                m_isRegistered = false;
                Common.Singleton<RendererLODManager>.Instance().RemoveRendererLOD(this);
            }
        }

        protected override void _SetLOD(int LODLevel)
        {

            // This is the same repeat check as CanDoLOD.
            if (m_currentLOD == LODLevel)
            {
                return;
            }
            // Every entry matching the level is applied; when none matches, m_currentLOD is
            // unchanged and the same level is tried again on the next call.
            for (int index = 0; index < m_config.Count; index++)
            {
                RendererLODConfig config = m_config[index];
                if (config.m_LODLevel == LODLevel)
                {
                    config.m_renderer.enabled = config.m_enable;
                    // Entries are applied in list order. If two entries for the same renderer
                    // share a level, the later one wins.
                    config.m_renderer.sharedMaterials = config.m_materials;
                    m_currentLOD = LODLevel;
                }
            }
        }
    }
}
