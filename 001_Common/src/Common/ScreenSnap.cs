/*
 * Places a target at a fixed distance along the camera ray through an anchor's screen position,
 * optionally forcing its world z.
 */
using UnityEngine;

namespace Common
{
    public class ScreenSnap : MonoBehaviour
    {
        public Canvas m_ScreenSnapCanvas;
        public Transform[] m_ScreenSnapAnchorGroup;
        public Transform m_ScreenSnapAnchor;
        public Transform m_ScreenSnapTarget;
        public float m_ScreenSnapWorldDistance;
        public Camera m_Camera;

        public bool isKeepZ;
        public float keepZ;

        public void Snap()
        {
            // The anchor's world position is passed in as a screen point, so it must already be in
            // pixels.
            var screenPoint = m_ScreenSnapAnchor.position;
            var ray = m_Camera.ScreenPointToRay(screenPoint);
            var tagertPos = ray.origin + ray.direction * m_ScreenSnapWorldDistance;
            if (isKeepZ)
            {
                tagertPos = new Vector3(tagertPos.x, tagertPos.y, keepZ);
            }
            m_ScreenSnapTarget.transform.position = tagertPos;
        }
    }
}
