/*
 * On Awake, scales the camera's field of view by DesignAspect/aspect when the screen is wider than
 * the design, never widening it.
 */
using UnityEngine;

namespace Common
{
    public class PerspectiveFOVContoller : MonoBehaviour
    {
        public float DesignAspect;

        void Awake()
        {
            Camera camera = this.GetComponent<Camera>();
            float cameraAspect = camera.aspect;
            float fov = camera.fieldOfView;
            float ratio = Mathf.Min(DesignAspect / cameraAspect,1.0f);
            // For example, design 1.5, aspect 2 and FOV 60 give a ratio of 0.75 and a FOV of 45.
            camera.fieldOfView = fov * ratio;
        }
    }
}
