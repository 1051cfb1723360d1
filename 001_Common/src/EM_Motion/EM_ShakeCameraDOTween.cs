/*
 * Shakes a camera with DOTween each time the component is enabled, moving either its position or
 * its rotation, and kills the tween when the component is disabled. OnEnable finds the camera
 * first, then starts the shake and stores it in m_Tweener so that OnDisable can end that same
 * tween.
 */
using UnityEngine;
using DG.Tweening;

namespace EM_Motion
{
    public class EM_ShakeCameraDOTween : EM_MotionBehaviour
    {
        public enum ShakeMode
        {
            Position,
            Rotation
        }
        
        //===================================================
        //Parameter
        //===================================================
        
        public Camera targetCamera;
        protected bool m_HasTargetCamera = false;
        
        public ShakeMode shakeMode = ShakeMode.Position;
        public float delay = 0f;
        public float duration = 1f;
        public float strength = 3f;
        public int vibrato = 10;
        public float randomness = 90f;
        public bool fadeOut = true;
        /// <summary>
        /// Holds the tween started in the last OnEnable.
        /// </summary>
        private Tweener m_Tweener = null;

        //===================================================
        //Functions
        //===================================================
        void InitTargetCamera()
        {
            // The lookup goes in order: the assigned field, then a Camera on this GameObject, then
            // Camera.main.
            if (targetCamera == null)
                targetCamera = GetComponent<Camera>();

            if (targetCamera == null)
                targetCamera = Camera.main;

            // Records whether any camera was found.
            m_HasTargetCamera = targetCamera != null;
        }

        void OnEnable()
        {
            InitTargetCamera();

            switch (shakeMode)
            {
                case ShakeMode.Position:

                    // Passes duration, strength, vibrato, randomness and fadeOut straight to
                    // DOTween; the defaults give a 1-second shake of strength 3 with 10
                    // vibrations.
                    m_Tweener = targetCamera.DOShakePosition(duration, strength, vibrato, randomness, fadeOut);
                    break;

                // Any mode other than Position, which means Rotation.
                default:

                    m_Tweener = targetCamera.DOShakeRotation(duration, strength, vibrato, randomness, fadeOut);
                    break;
            }

            // A delay of 0 or smaller is skipped, so the shake starts at once.
            if (delay > float.Epsilon)
            {
                m_Tweener.SetDelay(delay);
            }
        }
        
        void OnDisable()
        {
            // Passing true completes the tween before killing it, so the camera is left in the
            // tween's end state rather than stopped in mid-shake.
            m_Tweener.Kill(true);
        }
    }
}
