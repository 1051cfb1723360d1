/*
 * Keeps a marker UI element over a target RectTransform that another camera may render. Each
 * LateUpdate projects the target to screen space through the target camera, then back into world
 * space through the show camera. Until SetTarget has supplied the target and both cameras, it does
 * nothing.
 */
using UnityEngine;
using VELNOZO;

namespace Framework
{
    public class NewBieMarker : MonoBehaviour
    {
        public enum ShowPos { eTop, eLeft, eRight, eBottom, eMiddle };
        public ShowPos mShowPosAnchor = ShowPos.eMiddle;
        protected RectTransform mTarget;
        protected RectTransform mSelf;
        protected Camera mTargetCamera;
        protected Camera mShowCamera;

        void Awake()
        {
            mSelf = GetComponent<RectTransform>();
        }

        public void SetCamera(Transform showCamera, Transform targetCamera)
        {
            // A null targetCamera falls back to the shared UI camera.
            mTargetCamera = (targetCamera == null) ? VELNOZOManager.Instance.UICamera : targetCamera.gameObject.GetComponent<Camera>();
            mShowCamera = showCamera.gameObject.GetComponent<Camera>();
        }

        public void SetTarget(RectTransform target, Transform showCamera, Transform targetCamera)
        {
            SetCamera(showCamera, targetCamera);
            mTarget = target;
        }

        public void LateUpdate()
        {
            if (mTarget != null && mTargetCamera != null && mShowCamera != null)
            {
                Vector3 mScreenPos = mTargetCamera.WorldToScreenPoint(mTarget.position);
                // ScreenToWorldPoint uses the z of mScreenPos, the target's depth from its camera,
                // as the distance in front of the show camera.
                mSelf.position = mShowCamera.ScreenToWorldPoint(mScreenPos);
            }
        }
    }
}
