/*
 * Provides a base component that keeps itself registered with RendererLODManager while enabled and
 * turns requested LOD levels into a clamped level. It passes that clamped level to the subclass's
 * _SetLOD. Levels of 10 or more are preview requests, and the preview flag they set makes later
 * ordinary levels be ignored. A level of zero or less, OnDespawn, or SetIsPreview(false) clears
 * that flag.
 */
using UnityEngine;

namespace Rendering
{
    public abstract class LODBase : MonoBehaviour, ILODBase
    {
        /// <summary>
        /// This is the divisor and threshold that separate preview levels from scene-view levels.
        /// For example, 20 means preview level 2.
        /// </summary>
        private const int const_PreviewLODBase = 10;
        public bool m_setLODInStart = false;
        public int m_maxSceneViewLOD = 1;
        public int m_maxPreviewLOD = 1;
        /// <summary>
        /// A value of -1 means no level has been applied yet, so the first _SetLOD call always
        /// passes CanDoLOD.
        /// </summary>
        protected int m_currentLOD = -1;
        protected bool m_isPreview = false;

        protected abstract void _SetLOD(int LODLevel);

        protected virtual void 
            Start()
        {
            if (m_setLODInStart)
            {
                // When this option is set, the object picks up the manager's current global level
                // without waiting for the next SetGlobalLOD.
                SetLOD(Common.Singleton<RendererLODManager>.Instance().GetCurrentGlobalLODValue());
            }
        }

        protected virtual void OnEnable()
        {

            Common.Singleton<RendererLODManager>.Instance().AddRendererLOD(this);
        }

        protected virtual void OnDisable()
        {

            Common.Singleton<RendererLODManager>.Instance().RemoveRendererLOD(this);
        }
        protected virtual void OnDestroy()
        {
           Common.Singleton<RendererLODManager>.Instance().RemoveRendererLOD(this);
        }

        #region PoolObject
        public void OnDespawn()
        {
            // In Unity, disabling an active component runs OnDisable, so a despawned object also
            // unregisters from the manager.
            this.enabled = false;
            m_isPreview = false;
        }

        public void OnRespawn()
        {
            this.enabled = true;
        }
        #endregion


        public void SetLOD(int LODLevel)
        {
            int lodLevel = LODLevel;
            // Worked example: 25 is a preview request. It divides to 25 / 10 = 2, then
            // Mathf.Min(2, m_maxPreviewLOD = 1) gives 1.
            if (lodLevel >= const_PreviewLODBase)
            {
                m_isPreview = true;

                lodLevel /= const_PreviewLODBase;
                lodLevel = Mathf.Min(lodLevel, m_maxPreviewLOD);
            }
            else
            {
                if (lodLevel <= 0)
                {
                    // A level of zero or less means "use the global value". It is the only
                    // ordinary request that also clears the preview flag.
                    lodLevel = Common.Singleton<RendererLODManager>.Instance().GetCurrentGlobalLODValue( );
                    m_isPreview = false;
                }
                // While in preview, ordinary levels from 1 to 9 are dropped, so global LOD changes
                // do not disturb a previewed object.
                if (m_isPreview)
                {
                    return;
                }
                m_isPreview = false;
                lodLevel = Mathf.Min(lodLevel, m_maxSceneViewLOD);
            }
            _SetLOD(lodLevel);
        }
        public void SetIsPreview(bool isPreview)
        {
            m_isPreview = isPreview;
        }
        protected bool CanDoLOD(int LODLevel)
        {
            if (m_currentLOD == LODLevel)
            {
                return false;
            }
            return true;
        }

    }
}
