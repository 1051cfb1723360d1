/*
 * Reports to a callback whether each EasyTouch UI touch-up landed on this object's RectTransform,
 * and ignores touches that fall on any filter rect. It subscribes in Awake and unsubscribes in
 * OnDestroy; SetTarget replaces the callback.
 */
using System;
using HedgehogTeam.EasyTouch;
using UnityEngine;
using Gesture = HedgehogTeam.EasyTouch.Gesture;

namespace VELNOZO
{
    public class TouchOverUI : MonoBehaviour
    {
        protected Action<bool> m_Action;
        public RectTransform[] m_Filters;

        public void SetTarget(Action<bool> action)
        {
            m_Action = action;
        }

        public void Awake()
        {
            EasyTouch.On_UIElementTouchUp += OnEasyTouch;
        }

        public void OnDestroy()
        {
            EasyTouch.On_UIElementTouchUp -= OnEasyTouch;
            m_Action = null;
        }

        // 针对easy touch 的调用，用panel做完事件
        public void OnEasyTouch(Gesture gesture)
        {
            // An inactive object ignores events but stays subscribed until OnDestroy.
            if (this.gameObject.activeInHierarchy == false)
            {
                return;
            }
            // A hit on any filter returns before the callback runs, so the callback isn't called
            // with false either. m_Filters must not be null.
            for (int i = 0; i < m_Filters.Length; i++ )
            {
                RectTransform filter = m_Filters[i];
                
                if (gesture.IsOverRectTransform(filter, VELNOZOManager.Instance.UICamera))
                {
                    return;
                }
            }
            var isOver = gesture.IsOverRectTransform(this.rectTransform(), VELNOZOManager.Instance.UICamera);
            // If no callback has been set, the result is dropped.
            m_Action?.Invoke(isOver);
        }
    }
}
