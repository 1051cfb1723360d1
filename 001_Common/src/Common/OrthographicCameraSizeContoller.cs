/*
 * On Awake, shrinks an orthographic camera's size so its view width fits DesignWidth, never
 * enlarging it.
 */
using UnityEngine;

namespace Common
{
    public class OrthographicCameraSizeContoller : MonoBehaviour
    {
        public float DesignWidth;

        void Awake()
        {
            Camera camera = this.GetComponent<Camera>();
            float cameraAspect = camera.aspect;
            float perferSize = Mathf.Min(DesignWidth/ cameraAspect, camera.orthographicSize * 2);
            // For example, DesignWidth 20, aspect 2 and size 10 give min(10, 20) = 10, so the size
            // becomes 5.
            camera.orthographicSize = Mathf.FloorToInt(perferSize * 0.5f);
        }

    }
}
