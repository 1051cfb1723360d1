// Stand-in for UnityEngine.UI.Slider: a value kept between minValue and maxValue (rounded when
// wholeNumbers), raising onValueChanged when it changes; pressing or dragging on it sets the value
// from the pointer's place along its rectangle, left to right.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public partial class Slider : Selectable, IDragHandler
    {
        [Serializable]
        public partial class SliderEvent : UnityEvent<float> { }

        [SerializeField] float m_MinValue;
        [SerializeField] float m_MaxValue = 1f;
        [SerializeField] bool m_WholeNumbers;
        [SerializeField] float m_Value;
        [SerializeField] SliderEvent m_OnValueChanged = new SliderEvent();

        public SliderEvent onValueChanged
        {
            get { return m_OnValueChanged; }
            set { m_OnValueChanged = value; }
        }

        public float minValue
        {
            get { return m_MinValue; }
            set
            {
                m_MinValue = value;
                Set(m_Value, true);
            }
        }

        public float maxValue
        {
            get { return m_MaxValue; }
            set
            {
                m_MaxValue = value;
                Set(m_Value, true);
            }
        }

        public virtual float value
        {
            get { return m_WholeNumbers ? Mathf.Round(m_Value) : m_Value; }
            set { Set(value, true); }
        }

        public float normalizedValue
        {
            get { return Mathf.Approximately(m_MinValue, m_MaxValue) ? 0f : Mathf.InverseLerp(m_MinValue, m_MaxValue, value); }
            set { this.value = Mathf.Lerp(m_MinValue, m_MaxValue, value); }
        }

        float ClampValue(float input)
        {
            float clamped = Mathf.Clamp(input, m_MinValue, m_MaxValue);
            return m_WholeNumbers ? Mathf.Round(clamped) : clamped;
        }

        protected virtual void Set(float input, bool sendCallback)
        {
            float newValue = ClampValue(input);
            if (m_Value == newValue)
                return;
            m_Value = newValue;
            if (sendCallback)
                m_OnValueChanged.Invoke(newValue);
        }

        void UpdateDrag(PointerEventData eventData)
        {
            Vector2 local;
            // Unity measures against the handle or fill container along the slider's direction and
            // keeps the grab offset on the handle; this stub always uses its own rect, left to
            // right.
            if (!RectTransformUtility.ScreenPointToLocalPointInRectangle(SliderRect, eventData.position, eventData.pressEventCamera, out local))
                return;
            Rect r = SliderRect.rect;
            if (r.width > 0f)
                normalizedValue = Mathf.Clamp01((local.x - r.xMin) / r.width);
        }

        RectTransform SliderRect
        {
            get { return transform as RectTransform; }
        }

        public override void OnPointerDown(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left)
                return;
            base.OnPointerDown(eventData);
            if (IsActive() && IsInteractable())
                UpdateDrag(eventData);
        }

        public virtual void OnDrag(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left || !IsActive() || !IsInteractable())
                return;
            UpdateDrag(eventData);
        }
    }
}
