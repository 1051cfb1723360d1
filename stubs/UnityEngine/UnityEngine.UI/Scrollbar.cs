// Stand-in for UnityEngine.UI.Scrollbar: a value between 0 and 1 that raises onValueChanged when
// it changes (a ScrollRect follows it and sets it).
using System;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public partial class Scrollbar : Selectable
    {
        [Serializable]
        public partial class ScrollEvent : UnityEvent<float> { }

        [SerializeField] float m_Value;
        [SerializeField] ScrollEvent m_OnValueChanged = new ScrollEvent();

        public ScrollEvent onValueChanged
        {
            get { return m_OnValueChanged; }
            set { m_OnValueChanged = value; }
        }

        public float value
        {
            get { return m_Value; }
            set { Set(value, true); }
        }

        internal void Set(float input, bool sendCallback)
        {
            float newValue = Mathf.Clamp01(input);
            if (m_Value == newValue)
                return;
            m_Value = newValue;
            if (sendCallback)
                m_OnValueChanged.Invoke(newValue);
        }
    }
}
