/*
 * Makes one transform trail another in LateUpdate. Its position eases toward the followed node
 * with SmoothDamp, and its rotation turns, at a capped rate, toward a blend of the followed node's
 * rotation and the direction to it.
 */
namespace Motion
{
    using UnityEngine;

    /// <summary> 平滑跟随 </summary>
    public class MoveSmoothDamp : MonoBehaviour
    {
        /// <summary> 跟随节点 </summary>
        public Transform m_ParentNode;
        /// <summary> 自身节点 </summary>
        public Transform m_ThisNode;
        /// <summary> 跟随阻尼，值越大，跟随越慢 </summary>
        public float translateSmoothTime = 0.3F;
        /// <summary> 移动速度属性，不需要设置 </summary> 
        private Vector3 translateSmoothVelocity = Vector3.zero;
        /// <summary> 每帧最大旋转角度 </summary>
        public float maxDegreesDelta = 1f;
        /// <summary> 跟随目标朝向，随距离减小的修正值，近修正大，远修正小，0为不修正 </summary>
        public float rotationCorretionMagnitude = 1f;

        void Awake()
        {
            // Falls back to this object's own transform; m_ParentNode has no fallback and is read
            // every frame.
            if (m_ThisNode == null)
            {
                m_ThisNode = transform;
            }
        }

        void LateUpdate()
        {
            // A negative smoothing time turns off position following, and a negative correction
            // value likewise turns off the rotation step below.
            if (translateSmoothTime >= 0)
            {
                m_ThisNode.position = Vector3.SmoothDamp(m_ThisNode.position, m_ParentNode.position, ref translateSmoothVelocity, translateSmoothTime);
            }
            if (rotationCorretionMagnitude >= 0)
            {
                Vector3 forwardVec = m_ParentNode.position - m_ThisNode.position;
                Quaternion curSafeModeRotation = Quaternion.LookRotation(forwardVec);
                // The blend weight is distance over rotationCorretionMagnitude, clamped to 0..1 by
                // Lerp: at distance 0.5 with value 1 the target is halfway between the followed
                // node's rotation and the look rotation, and from distance 1 on it is the look
                // rotation alone.
                curSafeModeRotation = Quaternion.Lerp(m_ParentNode.rotation, curSafeModeRotation, forwardVec.magnitude / rotationCorretionMagnitude);
                // The turn is capped at maxDegreesDelta degrees per frame, whatever the frame
                // time.
                m_ThisNode.rotation = Quaternion.RotateTowards(m_ThisNode.rotation, curSafeModeRotation, maxDegreesDelta);
            }
        }
    }
}
