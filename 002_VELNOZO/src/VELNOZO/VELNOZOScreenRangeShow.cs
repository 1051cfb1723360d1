/*
 * Reports through a callback whether this object's screen position lies inside a rectangle given
 * in the local space of the first UI canvas. SetTarget stores the range and callback and reports
 * the current state at once. Update then rechecks every m_TimeInterval seconds and calls back only
 * when the state changes.
 */
using System;
using UnityEngine;

namespace VELNOZO
{
    /// <summary>
    /// UI在屏幕范围内
    /// </summary>
    public class VELNOZOScreenRangeShow : MonoBehaviour
    {
        public Rect m_Range;
        public float m_TimeInterval = 0.02f;
        public Action<bool> m_Callback;
        public bool m_Enable;
        protected bool m_Check;
        protected bool m_Valid
        {
            get { return m_ThisRectTransform != null && m_Callback != null; }
        }
        protected float m_TimeCount = 0;
        protected RectTransform m_ThisRectTransform;
        protected Vector2 m_TempPos;
        public void SetTarget(Vector4 range, Action<bool> callback)
        {
            // The range is read as (xMin, yMin, xMax, yMax); for example, (-100,-100,100,100)
            // accepts the canvas point (50,20).
            m_Range = Rect.MinMaxRect(range.x, range.y, range.z, range.w);
            m_Callback = callback;
            m_Enable = true;
            m_Check = GetCheck();
            m_Callback?.Invoke(m_Check);
        }
        private void Awake()
        {
            m_ThisRectTransform = GetComponent<RectTransform>();
        }
        private void OnEnable()
        {
            if (m_Enable == true && m_Valid)
            {
                // Starting the counter at the interval makes the first Update after enabling run a
                // check.
                m_TimeCount = m_TimeInterval;
            }
        }
        private void Update()
        {
            if (m_Enable == true && m_Valid)
            {
                m_TimeCount += Time.deltaTime;
                if (m_TimeCount >= m_TimeInterval)
                {
                    m_TimeCount = m_TimeCount % m_TimeInterval;
                    Check();
                }
            }
        }

        private void Check()
        {
            bool new_check = GetCheck();
            if (new_check != m_Check)
            {
                m_Check = new_check;
                m_Callback?.Invoke(m_Check);
            }
        }

        private bool GetCheck()
        {
            // The world position goes to screen space through the manager, then into canvas-local
            // coordinates through the UI camera.
            var tPoint = VELNOZOManager.Instance.WorldToScreenPoint(this.transform.position);
            var tCanvas = VELNOZOManager.Instance.GetUICanvas(0) as RectTransform;
            RectTransformUtility.ScreenPointToLocalPointInRectangle(tCanvas, tPoint,
            VELNOZOManager.Instance.UICamera, out m_TempPos);
            return m_Range.Contains(m_TempPos);
        }
    }
}
