/*
 * Moves an object in a circle each frame and can also spin it in place. The orbit position is
 * rebuilt each frame from an accumulated angle rather than stepped from the last position. It is
 * placed either in local space or around TargetTransform's world position, a choice fixed once in
 * Awake.
 */
namespace Motion
{
    using UnityEngine;

    /// <summary>匀速自旋转or围绕点自动旋转</summary>
    public class EasyRotationAxis : MonoBehaviour
    {

        public Vector3 RotationSpeed;
        public Space RotationSpace = Space.Self;
        /// <summary> 围绕的点，null表示实例化物体本身 </summary>
        public Transform TargetTransform;
        /// <summary> 围绕运行速度 </summary> 
        public float AroundSpeed;
        /// <summary> 围绕点的偏移值, 初始值为0 </summary>
        public Vector3 AroundOffset;
        /// <summary> 围绕旋转的半径 </summary>
        public float AroundRadius = 1.0f;
        /// <summary> 围绕旋转的轴 </summary>
        public Vector3 AroundAxis = Vector3.up;
        /// <summary> 旋转模式 </summary>
        public enumAxisMode AxisMode;

        private Transform m_Transform;
        /// <summary> 当前围绕的已旋转角度 </summary>
        private float m_AroundAngle;
        private bool m_localMode;

        void Awake()
        {
            m_Transform = transform;

            // Only a null target at Awake selects local mode; assigning TargetTransform later does
            // not change the mode.
            if (TargetTransform == null)
            {
                m_localMode = true;
            }
        }


        void RotateAround()
        {
            m_AroundAngle += Time.deltaTime * AroundSpeed;
            // The radius vector along forward is turned by the total angle about AroundAxis; with
            // radius 2, axis up and angle 90 the offset is (2, 0, 0).
            Vector3 pos = Quaternion.AngleAxis(m_AroundAngle, AroundAxis) * (Vector3.forward * AroundRadius);
            if (m_localMode)
            {
                m_Transform.localPosition = pos + AroundOffset;
            }
            else
            {
                m_Transform.position = TargetTransform.position + pos + AroundOffset;
            }
        }

        void Update()
        {
            // Any other AxisMode value leaves the object unchanged, and RotationSpeed is used only
            // in the combined mode.
            switch (AxisMode)
            {
                case enumAxisMode.eRotateAround:
                    RotateAround();
                    break;
                case enumAxisMode.eRotateSelfAndAround:
                    RotateAround();
                    m_Transform.Rotate(RotationSpeed * Time.deltaTime, RotationSpace);
                    break;
            }
        }
    }
}
