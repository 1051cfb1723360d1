/*
 * Moves a target, this transform by default, under m_Parent once in Awake. A null parent makes it
 * a scene root, and worldPositionStays keeps its world pose.
 */
using UnityEngine;

namespace Common
{
    public class TransformReparent : MonoBehaviour
    {
        [SerializeField]
        protected bool worldPositionStays = true;

        [SerializeField]
        protected Transform m_Parent;

        [SerializeField]
        protected Transform m_Target;

        void Awake()
        {
            if (!m_Target)
            {
                m_Target = transform;
            }
            m_Target.SetParent(m_Parent, worldPositionStays);
        }
    }
}
