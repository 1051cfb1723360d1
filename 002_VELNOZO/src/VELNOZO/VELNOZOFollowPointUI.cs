/*
 * Keeps a UI element over a point in the 3D world. The point is the target transform with local
 * and world offsets applied. It is projected to the screen with the target camera and then
 * converted to a position under a UI root with the manager's UI camera. SetTarget supplies the
 * camera, root and target and turns following on. OnEnable and Update then write the result to
 * this RectTransform's anchoredPosition while all three references are present.
 */
using UnityEngine;

namespace VELNOZO
{
    /// <summary>
    /// 跟随对象
    /// </summary>
    public class VELNOZOFollowPointUI : MonoBehaviour
    {
        /// <summary>
        /// 跟随变量
        /// </summary>
        public Transform m_TragetTransform;
        public Camera m_TragetCamera;
        public RectTransform m_TragetUIRoot;
        public float m_TimeInterval = 0.02f;
        public Vector3 m_TragetWorldOffset;
        public Vector3 m_TragetLocalOffset;
        protected RectTransform m_ThisRectTransform;
        protected float m_TimeCount = 0;
        protected bool m_EnableFollow = false;
        protected bool m_ValidFollow
        {
            // Following needs all three references; a missing camera component leaves it off.
            get { return m_TragetTransform != null && m_TragetUIRoot != null && m_TragetCamera != null; }
        }
        private void Awake()
        {
            m_ThisRectTransform = GetComponent<RectTransform>();
        }
        private void OnEnable()
        {
            if (m_EnableFollow == true && m_ValidFollow)
            {
                m_ThisRectTransform.anchoredPosition = AnchoredPosition();
            }
        }
        private void Update()
        {
            if (m_EnableFollow == true && m_ValidFollow)
            {
                m_TimeCount += Time.deltaTime;
                // The counter wraps at m_TimeInterval, but the position below is refreshed on
                // every frame the follow is valid.
                if (m_TimeCount >= m_TimeInterval)
                {
                    m_TimeCount = m_TimeCount % m_TimeInterval;
                }
                m_ThisRectTransform.anchoredPosition = AnchoredPosition();
             }
        }

        public void SetInterval(float interval)
        {
            this.m_TimeInterval = interval;
        }

        /// <summary>
        /// 设置跟随目标
        /// </summary>
        /// <param name="cameraGo"></param>
        /// <param name="root"></param>
        /// <param name="target"></param>
        public void SetTarget(GameObject cameraGo, RectTransform root, Transform target)
        {
            SetTarget(cameraGo, root, target, Vector3.zero, Vector3.zero);
        }

        public void SetTarget(GameObject cameraGo, RectTransform root, Transform target, Vector3 wOffset, Vector3 lOffset)
        {
            // A null camera object gives a null camera here instead of an exception.
            m_TragetCamera = cameraGo?.GetComponent<Camera>();
            m_TragetTransform = target;
            m_TragetUIRoot = root;
            m_TragetWorldOffset = wOffset;
            m_TragetLocalOffset = lOffset;
            m_EnableFollow = true;
            // The counter starts full, so the interval has already elapsed on the next update.
            m_TimeCount = m_TimeInterval;
        }

        private Vector3 WorldPosition()
        {
            Vector3 ret = Vector3.zero;
            if (m_TragetTransform != null)
            {
                // The local offset is applied in the target's space, so it rotates and scales with
                // the target; the world offset is then added unchanged.
                ret = m_TragetTransform.TransformPoint(m_TragetLocalOffset);
            }
            ret += m_TragetWorldOffset;
            return ret;
        }

        private Vector2 ScreenPoint()
        {
            Vector3 worldPoint = WorldPosition();
            var screenPoint = RectTransformUtility.WorldToScreenPoint(m_TragetCamera, worldPoint);
            if (!m_TragetCamera.orthographic)
            {
                // For a perspective camera a negative dot means the point is behind the camera;
                // negating the screen point then sends it to negative coordinates, outside the
                // screen.
                float dotValue = Vector3.Dot(worldPoint - m_TragetCamera.transform.position, m_TragetCamera.transform.forward);
                if (dotValue < 0)
                    return -screenPoint;
                else
                    return screenPoint;
            }
            return screenPoint;
        }
        private Vector2 AnchoredPosition()
        {
            Vector2 point;
            Vector2 screenPoint = ScreenPoint();
            // Converts the point into m_TragetUIRoot's local space using the manager's UI camera,
            // not m_TragetCamera.
            RectTransformUtility.ScreenPointToLocalPointInRectangle(m_TragetUIRoot, screenPoint, VELNOZOManager.Instance.UICamera, out point);
            return point;
        }
    }
}
