/*
 * Spins its object at a constant rate of RotationSpeed degrees per second about each axis, in self
 * or world space.
 */
namespace Motion
{
    using UnityEngine;

    // 匀速自旋转
    public class EasyRotation : MonoBehaviour
    {

        public Vector3 RotationSpeed;
        public Space RotationSpace = Space.Self;
        private Transform m_Transform;

        void Awake()
        {
            m_Transform = transform;
        }

        void Update()
        {
            m_Transform.Rotate(RotationSpeed * Time.deltaTime, RotationSpace);
        }
    }
}
