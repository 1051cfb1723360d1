/*
 * Copies the source's world position and rotation onto the target each LateUpdate, which runs
 * after all Update calls; scale is left alone.
 */
using UnityEngine;

namespace Common
{
    public class TransformSyncOther : MonoBehaviour
    {
        [SerializeField]
        protected bool m_SafeMode = true;

        [SerializeField]
        protected Transform m_Target;

        [SerializeField]
        protected Transform m_Source;

        public Transform target
        {
            get => m_Target;
            set => m_Target = value;
        }

        public Transform source
        {
            get => m_Source;
            set => m_Source = value;
        }

        void Awake()
        {
            if (!m_Target)
            {
                m_Target = transform;
            }
        }

        void LateUpdate()
        {
            // Safe mode here tests the target, which Awake defaults to this transform, and the
            // source, which has no default.
            if (m_SafeMode && (!m_Target || !m_Source))
            {
                // Once disabled, the component stays off until something enables it again, even if
                // a source is assigned.
                enabled = false;
                return;
            }

            // With safe mode off, a missing source or target throws here every frame instead of
            // disabling the component.
            m_Target.position = m_Source.position;
            m_Target.rotation = m_Source.rotation;
        }
    }
}
