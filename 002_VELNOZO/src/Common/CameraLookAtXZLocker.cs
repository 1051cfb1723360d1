/*
 * Each LateUpdate, which comes after all Update calls, turns this object to pure yaw: the camera's
 * Y angle plus AngleOffset, with X and Z rotation zeroed.
 */
using UnityEngine;

namespace Common
{
    public class CameraLookAtXZLocker : EM_Motion.EM_MotionBehaviour
    {
        [SerializeField]
        public float AngleOffset;
        [SerializeField]
        public Camera m_Camera;

        void LateUpdate()
        {
            float eulerY = m_Camera.transform.rotation.eulerAngles.y;
            cachedTransform.rotation = (Quaternion.Euler(new Vector3(0, eulerY + AngleOffset, 0)));
        }
    }
}
