/*
 * Bends active scroller cells, or one chosen child of each, along an elliptical arc. Every
 * LateUpdate, it maps each cell's horizontal screen offset from the scroller's centre through acos
 * to an angle, which sets the cell's y offset and its z tilt. The centre point is taken once in
 * Awake from a camera tagged "UI_Camera", and the radii come from the screen size when the
 * component is enabled. A cell that becomes visible is hidden for one frame while it is placed. A
 * recycled cell has its y offset and rotation reset and is hidden.
 */
using EnhancedUI.EnhancedScroller;
using System.Collections;
using UnityEngine;

namespace EnhancedUI.EnhancedScroller
{
    public class EnhancedScrollerEffectCircle : MonoBehaviour //圆环特效
    {
        public EnhancedScroller m_Scroller;

        /// <summary>
        /// Horizontal radius in screen pixels; with the default rate of 2 on a screen 1920 wide it
        /// is 3840.
        /// </summary>
        private float m_RadiusX;

        private float m_RadiusY;

        public float m_RadiusXRate = 2f;

        public float m_RadiusYRate = 1.5f;

        public float m_OffsetY;

        /// <summary>
        /// -1 根据cell体积中心确定位置。
        /// </summary>
        public int m_ChildIndex;

        /// <summary>
        /// Screen point of the scroller's centre, computed only once in Awake.
        /// </summary>
        private Vector3 centorPosition;

        private Camera UICamera;

        private void Awake()
        {
            // 缓存相机引用
            UICamera = GameObject.FindGameObjectWithTag("UI_Camera").GetComponent<Camera>();
            // 缓存中心点屏幕坐标
            centorPosition = UICamera.WorldToScreenPoint(m_Scroller.transform.position);
        }

        private void OnEnable()
        {
            //根据设备分辨率计算半径
            m_RadiusX = Screen.width * m_RadiusXRate;
            // Recomputed on each enable, so a resolution change is picked up only after
            // re-enabling.
            m_RadiusY = Screen.height * m_RadiusYRate;

            //注册Event
            m_Scroller.cellViewVisibilityChangedEvent.AddListener(OnCellViewVisibilityChanged);
        }

        private void OnDisable()
        {
            m_Scroller.cellViewVisibilityChangedEvent.RemoveListener(OnCellViewVisibilityChanged);
        }

        private void OnCellViewVisibilityChanged(EnhancedScrollerCellView cellView)
        {
            StartCoroutine(VisibilityChanged(cellView));
        }

        private void CalCircle(EnhancedScrollerCellView cellView)
        {
            var rect = cellView.rectTransform();
            if (m_ChildIndex == -1)
            {
                // Screen-pixel offset from the centre plus half the rect's width.
                float xOffsetValue = UICamera.WorldToScreenPoint(rect.position).x - centorPosition.x + rect.rect.width / 2;
                
                // Acos gives 0 to π radians: an offset of 0 gives π/2, and an offset equal to
                // m_RadiusX gives 0. An offset beyond ±m_RadiusX yields NaN, and the IsNaN checks
                // below then leave the cell as it is.
                float distanceToScroller = Mathf.Acos(xOffsetValue / m_RadiusX);
                float angleCellBasedOnScroller = m_RadiusY * Mathf.Sin(distanceToScroller);

                // Radians to degrees; e.g. π/2 becomes 90.
                float angleInScroller = distanceToScroller == 0 ? 0 : ((distanceToScroller / Mathf.PI) * 180);
                if (angleInScroller > 360) angleInScroller %= 360; // 只有在 >360 时取模

                // Never positive: it is 0 at the centre and drops toward the sides. E.g. with
                // m_RadiusY 1620 and an angle of 60°, it is 1620 × 0.866 − 1620, about −217.
                var deltaY = angleCellBasedOnScroller - m_RadiusY;
                
                if (!float.IsNaN(deltaY))
                {
                    var orginalPos = rect.anchoredPosition;
                    orginalPos.y = deltaY + m_OffsetY;
                    rect.anchoredPosition = orginalPos;
                }
                if (!float.IsNaN(angleInScroller))
                {
                    var quatern = new Quaternion();
                    var eulerAngle = rect.localRotation.eulerAngles;
                    // The centre cell (90°) stays upright; cells left of centre get angles above
                    // 90 and tilt positively.
                    eulerAngle.z = angleInScroller - 90;
                    quatern.eulerAngles = eulerAngle;
                    rect.localRotation = quatern;
                }
            }
            else
            {
                var childRect = rect.GetChild(m_ChildIndex);

                // Unlike whole-cell mode, no half-width is added to the child's offset.
                float distanceToScroller = Mathf.Acos((UICamera.WorldToScreenPoint(childRect.position).x - centorPosition.x) / m_RadiusX);
                float angleCellBasedOnScroller = m_RadiusY * Mathf.Sin(distanceToScroller);

                float angleInScroller = distanceToScroller == 0 ? 0 : ((distanceToScroller / Mathf.PI) * 180);
                if (angleInScroller > 360) angleInScroller %= 360;  // 只有在 >360 时取模

                var deltaY = angleCellBasedOnScroller - m_RadiusY;
                var orginalPos = rect.GetChild(m_ChildIndex).rectTransform().anchoredPosition; //原位
                if (!float.IsNaN(deltaY))
                {
                    orginalPos.y = deltaY + m_OffsetY;
                    rect.GetChild(m_ChildIndex).rectTransform().anchoredPosition = orginalPos;
                }
                var quatern = new Quaternion();
                var eulerAngle = childRect.localRotation.eulerAngles;
                if (!float.IsNaN(angleInScroller))
                {
                    // Rounds the tilt up to one decimal; e.g. −12.34 becomes ceil(−123.4)/10 =
                    // −12.3.
                    eulerAngle.z = Mathf.Ceil((angleInScroller - 90) * 10) / 10;
                    quatern.eulerAngles = eulerAngle;
                    childRect.localRotation = quatern;
                }
            }
        }

        private IEnumerator VisibilityChanged(EnhancedScrollerCellView cellView)
        {
            CanvasGroup group = cellView.GetComponent<CanvasGroup>();
            if (group == null) group = cellView.gameObject.AddComponent<CanvasGroup>();
            if (cellView.active)
            {
                // Kept hidden for the frame in which the cell may still show its old placement.
                group.alpha = 0f;
                CalCircle(cellView);
                yield return new WaitForEndOfFrame();
                group.alpha = 1;
            }
            else {
                // A recycled cell loses its y offset and tilt, and stays transparent until it is
                // activated and placed again.
                Transform trans = m_ChildIndex == -1 ? cellView.transform : cellView.transform.GetChild(m_ChildIndex);
                var anchoredPosition = trans.rectTransform().anchoredPosition;
                anchoredPosition.y = 0;
                trans.rectTransform().anchoredPosition = anchoredPosition;

                Quaternion quatern = new Quaternion();
                quatern.eulerAngles = Vector3.zero;
                trans.localRotation = quatern;

                group.alpha = 0f;
            }
        }

        private void LateUpdate()
        {
            // Recomputed every frame after Update, so the arc follows scrolling without listening
            // for scroll events.
            SmallList<EnhancedScrollerCellView> list = m_Scroller.GetActiveCellView();
            for (int i = 0; i < list.Count; i++)
            {
                CalCircle(list[i]);
            }
        }
    }
}
