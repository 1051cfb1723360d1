/*
 * Orbits the camera around a target. The scroll wheel sets the requested distance. Dragging with
 * the right mouse button, or the left button with Control held, sets the requested yaw and pitch.
 * Each frame, LateUpdate eases smoothed copies toward these requests and then eases the camera's
 * position toward the resulting orbit point.
 */
using UnityEngine;

namespace T4MSupport.SceneNavigation
{
    public class T4MDemoThirdCamera : MonoBehaviour
    {
        public Transform target;
        public bool LookAtTargetOnSceneView = false;
        public bool AllowZoom = true;
        public float HightOffset = 1f;
        public float Distance = 10f;
        public float MinDistance = 2f;
        public float MaxDistance = 15f;
        public float ZoomSpeed = 1f;
        public bool AllowXAxis = true;
        public float XAxisSpeed = 5f;
        public bool AllowYAxis = true;
        public float TargetAngleX = 0;
        public float TargetAngleY = 45f;
        public float MinAngleX;
        public float MaxAngleX;
        public float MaxAngleY = 90f;
        public float MinAngleY;
        public float YAxisSpeed = 2.5f;

        /// <summary>
        /// These smoothed values trail the public requests, and the camera is placed from these,
        /// not from the requests directly.
        /// </summary>
        private float FixAngleX;
        private float FixAngleY;
        private float FixDistance;
        private float FixHightOffset;


        /// <summary>
        /// Damping velocities: x for yaw, y for pitch, z for distance. They must persist between
        /// frames for the easing to stay continuous.
        /// </summary>
        private Vector3 Smooth = Vector3.one;
        private Vector3 MoveSmooth = Vector3.one;
        protected float MoveSmoothTime = 0.1f;

        private Vector3 TmpVector3 = Vector3.zero;

        void Start()
        {
        }
        void LateUpdate()
        {
            if (!target)
                return;

            if (AllowZoom)
            {
                float wheel = Input.GetAxis("Mouse ScrollWheel");
                // Each wheel step moves Distance by the fixed ZoomSpeed, whatever the wheel
                // magnitude; scrolling forward zooms in.
                if (wheel > 0)
                {
                    Distance -= ZoomSpeed;
                }
                else if (wheel < 0)
                {
                    Distance += ZoomSpeed;
                }
            }
            // && binds tighter than ||, so this means the right button alone, or the left button
            // with either Control key.
            if (Input.GetMouseButton(1) || Input.GetMouseButton(0) && (Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl)))
            {
                if (AllowXAxis)
                {
                    TargetAngleX += Input.GetAxis("Mouse X") * XAxisSpeed;
                }
                if (AllowYAxis)
                {
                    TargetAngleY -= Input.GetAxis("Mouse Y") * YAxisSpeed;
                }
            }

            FixAngleX = Mathf.SmoothDampAngle(FixAngleX, TargetAngleX, ref Smooth.x, 0.3f);
            // Only pitch is clamped; yaw is never clamped and can grow without bound.
            TargetAngleY = ClampAngle(TargetAngleY, MinAngleY, MaxAngleY);
            FixAngleY = Mathf.SmoothDampAngle(FixAngleY, TargetAngleY, ref Smooth.y, 0.3f);
            Distance = Mathf.Clamp(Distance, MinDistance, MaxDistance);
            FixDistance = Mathf.SmoothDamp(FixDistance, Distance, ref Smooth.z, 0.5f);
            // The transform is written only while a smoothed value differs from its request or
            // HightOffset has changed.
            if (FixDistance != Distance || FixAngleX != TargetAngleX || FixAngleY != TargetAngleY || FixHightOffset != HightOffset)
            {
                FixHightOffset = HightOffset;
                TmpVector3.z = -FixDistance;
                Quaternion rotation = Quaternion.Euler(FixAngleY, FixAngleX, 0);
                transform.rotation = rotation;
                // Example: FixDistance 10, pitch 45 and yaw 0 give an offset of (0, 7.07, -7.07);
                // with HightOffset 1 the goal sits 8.07 above the target.
                Vector3 pos = target.position + rotation * TmpVector3;
                pos.y += HightOffset;
                transform.position = Vector3.SmoothDamp(transform.position, pos ,ref MoveSmooth,MoveSmoothTime);
		}

        }


  

        private float ClampAngle(float angle, float min, float max)
        {
            // This wraps at most once: 370 becomes 10 before clamping, but 730 only becomes 370.
            if (angle < -360F)
                angle += 360F;
            if (angle > 360F)
                angle -= 360F;
            return Mathf.Clamp(angle, min, max);
        }
    }
}
