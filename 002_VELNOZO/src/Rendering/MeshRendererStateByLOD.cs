using UnityEngine;

namespace Rendering
{
    /// <summary>
    /// Shows or hides every listed MeshRenderer. They are enabled only when the applied level is at
    /// or above the maximum for the current mode, which is the preview maximum while previewing.
    /// For example, with m_maxSceneViewLOD = 2, level 1 hides them and level 2 shows them.
    /// </summary>
    public class MeshRendererStateByLOD : LODBase
    {
        public MeshRenderer[] renderers;

        protected override void _SetLOD(int LODLevel)
        {
            if (!CanDoLOD(LODLevel))
            {
                return;
            }

            int maxLOD = m_maxSceneViewLOD;
            if (m_isPreview)
            {
                maxLOD = m_maxPreviewLOD;
            }

            bool enable = false;
            if (LODLevel >= maxLOD)
            {
                enable = true;
            }

            // A null array or null entries are skipped, so partly filled inspector lists are
            // tolerated.
            if (renderers != null)
            {
                for (int index = 0; index < renderers.Length; index++)
                {
                    if (renderers[index] != null)
                    {
                        renderers[index].enabled = enable;
                    }
                }
            }

            // The level is recorded so that a repeated request is skipped by CanDoLOD.
            m_currentLOD = LODLevel;
        }
    }
}
