/*
 * Turns a root bone toward a target transform each frame, after animation, through damped Euler
 * angles. Initialze, run from Awake, looks for the target as a child named VP_LOOKAT of the first
 * enabled camera that has one; unless it finds one there, it disables itself when the target or
 * root is missing. LateUpdate does nothing while m_enable is false, and only EnableLookAt sets it,
 * so EnableLookAt(true) must be called before any turning happens.
 */
using UnityEngine;

namespace Framework
{
    [HideInInspector]
    public class LookAtBone : MonoBehaviour
    {
        public Transform m_Root;
        public Transform m_RootForward;
        public Transform m_LookAt;
        public Vector3 m_currentVelocity = Vector3.zero;
        public float m_restoreSmootTime = 0.5f;
        public float m_lookAtSmootTime = 0.3f;
        public Vector3 m_angleMin = new Vector3(-72, -12, 5);
        public Vector3 m_angleMax = new Vector3(15, -12, 11);
        public bool m_constraintAngle = true;
        public bool m_constraintX = true;
        protected float m_smootTime = 0.3f;
        protected Vector3 m_targetAngle;
        protected Vector3 m_currentAngle;
        protected bool m_enable = false;

        void Awake()
        {
            Initialze();
        }

        public void Initialze()
        {
            if (m_LookAt == null)
            {
                var cameras = Camera.allCameras;
                for (int i = 0; i < cameras.Length; i++)
                {
                    if (cameras[i].enabled)
                    {
                        m_LookAt = cameras[i].transform.Find("VP_LOOKAT");
                        if (m_LookAt != null)
                            return;
                    }
                }
            }
            if ((m_LookAt == null) || (m_Root == null))
                EnableLookAt(false);
        }

        public void SetRootBone(Transform root)
        {
            m_Root = root;
        }

        public void EnableLookAt(bool en)
        {
            m_enable = en;
            // Also sets the Behaviour's enabled flag, so Unity stops calling LateUpdate when this
            // is false.
            enabled = m_enable;
        }

        void LateUpdate()
        {
            if (!m_enable)
                return;
            Vector3 vDirection = (m_LookAt.transform.position - m_Root.transform.position).normalized;
            Vector3 vRootForward = m_RootForward.transform.forward;
            Vector3 fromVec;
            // The reference direction swaps and negates the root-forward axes; the rotation from
            // it to vDirection supplies the turn angles.
            fromVec.x = vRootForward.z;
            fromVec.y = -vRootForward.y;
            fromVec.z = -vRootForward.x;
            Quaternion rootQuaternion = new Quaternion();
            rootQuaternion.SetFromToRotation(fromVec, vDirection);

            Vector3 rootAngle = rootQuaternion.eulerAngles;
            // eulerAngles lie in 0..360. Folding values above 180 gives signed angles, e.g. 350
            // becomes -10, so they compare with the limits.
            if (m_constraintAngle)
            {
                if (rootAngle.x > 180)
                    rootAngle.x = rootAngle.x - 360;
                if (rootAngle.y > 180)
                    rootAngle.y = rootAngle.y - 360;
                if (rootAngle.z > 180)
                    rootAngle.z = rootAngle.z - 360;
            }
            // Each target angle is a negated component taken from a different axis: x from y, y
            // from z, z from x.
            m_targetAngle.x = -rootAngle.y;
            m_targetAngle.y = -rootAngle.z;
            m_targetAngle.z = -rootAngle.x;
            // Only the x limits are checked. Example: folded y of -10 gives target x 10, inside
            // -72..15, so it is followed; folded y of -160 gives 160, out of range, so the bone
            // eases back to zero using the restore smooth time.
            if (m_constraintAngle && m_constraintX && (m_targetAngle.x < m_angleMin.x || m_targetAngle.x > m_angleMax.x))
            {
                m_targetAngle = Vector3.zero;
                m_smootTime = m_restoreSmootTime;
            }
            else
            {
                m_smootTime = m_lookAtSmootTime;
            }

            #region simple with quaterninon
            Quaternion workAngle = m_Root.transform.rotation;
            #endregion

            #region simple with Vector3
            // SmoothDamp carries m_currentVelocity across frames; the damped offset is multiplied
            // onto the root's current rotation, so it acts in the root's local space.
            m_currentAngle = Vector3.SmoothDamp(m_currentAngle, m_targetAngle, ref m_currentVelocity, m_smootTime);
            Quaternion newAngle = Quaternion.Euler(m_currentAngle);
            m_Root.transform.rotation = workAngle * newAngle;
            #endregion
        }
    }
}
