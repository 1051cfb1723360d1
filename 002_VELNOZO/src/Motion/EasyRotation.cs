using UnityEngine;

namespace Motion
{
    /// <summary>
    /// 物体绕轴旋转
    /// </summary> 
    public class EasyRotation : MonoBehaviour
    {
        /// <summary>
        /// 绕任意轴旋转，根据物体的 orientation自身方向来确定旋转轴
        /// </summary>
        public Space RotationSpace = Space.Self;

        /// <summary>
        /// 旋转速度
        /// </summary> 
        public Vector3 RotationSpeed;

        /// <summary>
        /// 物体的Transform
        /// </summary> 
        private Transform m_Transform;

        /// <summary> 
        /// 初始化Transform
        /// </summary> 
        private void Awake()
        {
            // Caching the Transform once avoids fetching the component property on every frame in
            // Update.
            m_Transform = transform;
        }

        /// <summary> 
        /// 每帧旋转物体
        /// </summary> 
        private void Update()
        {
            // Speed is in degrees per second per axis; scaling by deltaTime keeps the spin
            // frame-rate independent, e.g. (0, 90, 0) turns a quarter circle each second.
            m_Transform.Rotate(RotationSpeed * Time.deltaTime, RotationSpace);
        }
    }
}
