// Stand-in for UnityEngine.UI.InputField: its text (limited in length, on one line when so set),
// shown on its text component with the placeholder while empty; a change raises onValueChanged;
// selecting it focuses it and deselecting it ends the edit (onEndEdit). No keyboard is read.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public partial class InputField : Selectable
    {
        /// <summary>
        /// Unity's InputField.LineType also has MultiLineSubmit and MultiLineNewline. With only
        /// SingleLine defined here, SetText always strips newlines and tabs.
        /// </summary>
        public enum LineType { SingleLine = 0 }

        public delegate char OnValidateInput(string text, int charIndex, char addedChar);

        [Serializable]
        public partial class OnChangeEvent : UnityEvent<string> { }

        [Serializable]
        public partial class EndEditEvent : UnityEvent<string> { }

        [SerializeField] Text m_TextComponent;
        [SerializeField] Graphic m_Placeholder;
        [SerializeField] string m_Text = string.Empty;
        [SerializeField] int m_CharacterLimit;
        [SerializeField] LineType m_LineType = LineType.SingleLine;
        [SerializeField] OnChangeEvent m_OnValueChanged = new OnChangeEvent();
        [SerializeField] EndEditEvent m_OnEndEdit = new EndEditEvent();
        bool m_Focused;

        public Text textComponent
        {
            get { return m_TextComponent; }
            set
            {
                m_TextComponent = value;
                UpdateLabel();
            }
        }

        public Graphic placeholder
        {
            get { return m_Placeholder; }
            set
            {
                m_Placeholder = value;
                UpdateLabel();
            }
        }

        public OnChangeEvent onValueChanged
        {
            get { return m_OnValueChanged; }
            set { m_OnValueChanged = value; }
        }

        public EndEditEvent onEndEdit
        {
            get { return m_OnEndEdit; }
            set { m_OnEndEdit = value; }
        }

        public int characterLimit
        {
            get { return m_CharacterLimit; }
            set
            {
                m_CharacterLimit = Math.Max(0, value);
                SetText(m_Text, true);
            }
        }

        public LineType lineType
        {
            get { return m_LineType; }
            set
            {
                m_LineType = value;
                SetText(m_Text, true);
            }
        }

        public string text
        {
            get { return m_Text; }
            set { SetText(value, true); }
        }

        void SetText(string value, bool sendCallback)
        {
            value = (value ?? string.Empty).Replace("\0", string.Empty);
            if (m_LineType == LineType.SingleLine)
                value = value.Replace("\n", string.Empty).Replace("\t", string.Empty);
            if (m_CharacterLimit > 0 && value.Length > m_CharacterLimit)
                value = value.Substring(0, m_CharacterLimit);
            if (m_Text == value)
                return;
            m_Text = value;
            UpdateLabel();
            if (sendCallback)
                m_OnValueChanged.Invoke(m_Text);
        }

        void UpdateLabel()
        {
            if (m_TextComponent != null)
                m_TextComponent.text = m_Text;
            if (m_Placeholder != null)
                m_Placeholder.enabled = string.IsNullOrEmpty(m_Text);
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            UpdateLabel();
        }

        protected override void OnDisable()
        {
            DeactivateInputField();
            base.OnDisable();
        }

        /// <summary>
        /// Here the field is focused at once. Unity's ActivateInputField only requests focus, and
        /// the field becomes focused in its next LateUpdate.
        /// </summary>
        void ActivateInputField()
        {
            if (IsActive() && IsInteractable())
                m_Focused = true;
        }

        void DeactivateInputField()
        {
            if (!m_Focused)
                return;
            m_Focused = false;
            m_OnEndEdit.Invoke(m_Text);
        }

        public override void OnSelect(BaseEventData eventData)
        {
            base.OnSelect(eventData);
            ActivateInputField();
        }

        public override void OnDeselect(BaseEventData eventData)
        {
            DeactivateInputField();
            base.OnDeselect(eventData);
        }
    }
}
