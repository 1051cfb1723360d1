/*
 * Small motion components built on EM_MotionBehaviour, which works with the pool by enabling a
 * component on respawn and disabling it on despawn. They follow a camera, spin, hold a fixed
 * rotation, or shake a camera by offsetting its viewport rect. The static
 * EM_MotionSystem.mapCamera is the camera that EM_AttachNodeToMapCamera follows; when it is unset,
 * that component follows Camera.main.
 */
using PoolSystem;
using UnityEngine;

namespace EM_Motion
{
    /// <summary>
    /// Copies the camera's position and rotation in LateUpdate, so the node matches where the
    /// camera ended up after Update code ran that frame.
    /// </summary>
    public class EM_AttachNodeToMapCamera : EM_MotionBehaviour
    {
        private void LateUpdate()
        {
            Transform trans = null;
            var cliMapCamera = EM_MotionSystem.mapCamera;
            if (cliMapCamera != null)
            {
                trans = cliMapCamera.transform;
            }
            else
            {
                trans = Camera.main.transform;
            }
            transform.SetPositionAndRotation(trans.position, trans.rotation);
        }
    }

    public class EM_MotionBehaviour : MonoBehaviour, IPooledRuntimeComponent
    {
        protected bool m_HasCachedTransform = false;
        protected Transform m_CachedTransform;

        protected Transform cachedTransform
        {
            get
            {
                if (!m_HasCachedTransform)
                {
                    m_CachedTransform = transform;
                }
                return m_CachedTransform;
            }
        }

        public virtual void OnCreate(PooledAsset pa)
        {
        }

        public virtual void OnRespawn()
        {
            // Toggling enabled stops Update and LateUpdate while the object sits in the pool.
            enabled = true;
        }

        public virtual void OnDespawn()
        {
            enabled = false;
        }
    }

    public static class EM_MotionSystem
    {
        public static IMapCamera mapCamera { get; set; }
    }

    public class EM_RotateThis : EM_MotionBehaviour
    {
        public float rotationSpeedX;
        public float rotationSpeedY;
        public float rotationSpeedZ;

        private void Update()
        {
            // The speeds are in degrees per second around each local axis. For example,
            // rotationSpeedY = 90 turns the object a quarter turn each second, whatever the frame
            // rate.
            cachedTransform.Rotate(new Vector3(rotationSpeedX, rotationSpeedY, rotationSpeedZ) * Time.deltaTime);
        }
    }

    public class EM_RotationLocker : EM_MotionBehaviour
    {
        public Vector3 LockedAngles = Vector3.zero;

        private void LateUpdate()
        {
            // The world rotation is reset every LateUpdate, which overrides any rotation inherited
            // from parents or applied earlier in the frame.
            cachedTransform.rotation = Quaternion.Euler(LockedAngles);
        }
    }

    public class EM_ShakeCamera : EM_MotionBehaviour
    {
        public float StartTime = 1f;
        public float shakeTime = 1f;
        public float shakeRange = 5f;

        /// <summary>
        /// When shakeOnce is true, re-enabling the component does not reset the timers, so a shake
        /// that has finished stays finished.
        /// </summary>
        public bool shakeOnce = true;
        private float time = 0f;
        private float shakeTimePassed = 0f;
        //震动完毕	
        private bool end = false;

        public Camera targetCamera;
        protected bool m_HasTargetCamera = false;

        /// <summary>
        /// Uses the assigned camera first, then a Camera on the same GameObject, then Camera.main.
        /// If none is found, m_HasTargetCamera stays false and Update does nothing.
        /// </summary>
        private void InitTargetCamera()
        {
            if (targetCamera == null)
            {
                targetCamera = GetComponent<Camera>();
            }
            if (targetCamera == null)
            {
                targetCamera = Camera.main;
            }
            m_HasTargetCamera = targetCamera != null;
        }

        void OnEnable()
        {
            if (shakeOnce == false)
            {
                shakeTimePassed = 0;
                time = 0;
                end = false;
            }
            InitTargetCamera();
        }

        void OnDisable()
        {
            OnEnd();
        }

        void OnEnd()
        {
            // Resets the viewport to full screen, which removes the last random offset.
            end = true;
            if (targetCamera)
                targetCamera.rect = new Rect(0, 0, 1, 1);
        }

        void Update()
        {
            if (m_HasTargetCamera == false)
            {
                return;
            }

            if (end == false)
            {
                time += Time.deltaTime;
                // StartTime is a delay in seconds. After it passes, the camera shakes every frame
                // until shakeTimePassed reaches shakeTime. OnDisable then sets end, while the
                // component itself stays enabled.
                if (time >= StartTime)
                {
                    shakeTimePassed += Time.deltaTime;
                    ShakeCamera(shakeRange);
                    if (shakeTimePassed >= shakeTime)
                    {
                        OnDisable();
                    }
                }
            }
        }

        private void ShakeCamera(float shakeAmp)
        {
            if (m_HasTargetCamera == false)
            {
                return;
            }
            // Dividing shakeRange by 1000 turns it into a fraction of the viewport. The default of
            // 5 gives 0.005, so x and y each jitter uniformly within ±0.005 of the screen, because
            // -1 + 2 * Random.value lies in [-1, 1].
            float amp = shakeAmp / 1000;

            targetCamera.rect = new Rect(amp * (-1f + 2f * UnityEngine.Random.value),
                                amp * (-1f + 2f * UnityEngine.Random.value),
                                1, 1
                                );
        }
    }
}
