// Stand-in for UnityEngine.UI.Dropdown: a list of options with the chosen one's index (value,
// raising onValueChanged) shown in the caption; a click shows the list, built from the template
// with one item per option, and choosing an item sets the value and hides the list.
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public partial class Dropdown : Selectable, IPointerClickHandler, ISubmitHandler
    {
        public partial class DropdownItem : MonoBehaviour
        {
            [SerializeField] Text m_Text;
            [SerializeField] Image m_Image;
            [SerializeField] Toggle m_Toggle;

            public Text text { get { return m_Text; } }
            public Image image { get { return m_Image; } }
            public Toggle toggle { get { return m_Toggle; } }
        }

        [Serializable]
        public partial class OptionData
        {
            [SerializeField] string m_Text;
            [SerializeField] Sprite m_Image;

            public OptionData() { }
            public OptionData(string text) { m_Text = text; }
            public OptionData(string text, Sprite image) { m_Text = text; m_Image = image; }

            public string text { get { return m_Text; } set { m_Text = value; } }
            public Sprite image { get { return m_Image; } set { m_Image = value; } }
        }

        [Serializable]
        public partial class DropdownEvent : UnityEvent<int> { }

        [SerializeField] RectTransform m_Template;
        [SerializeField] Text m_CaptionText;
        [SerializeField] Image m_CaptionImage;
        [SerializeField] Text m_ItemText;
        [SerializeField] int m_Value;
        [SerializeField] List<OptionData> m_Options = new List<OptionData>();
        [SerializeField] DropdownEvent m_OnValueChanged = new DropdownEvent();

        GameObject m_Dropdown;
        readonly List<DropdownItem> m_Items = new List<DropdownItem>();

        public Text captionText { get { return m_CaptionText; } set { m_CaptionText = value; RefreshShownValue(); } }
        public Text itemText { get { return m_ItemText; } set { m_ItemText = value; } }

        public List<OptionData> options
        {
            get { return m_Options; }
            set
            {
                m_Options = value;
                RefreshShownValue();
            }
        }

        public DropdownEvent onValueChanged
        {
            get { return m_OnValueChanged; }
            set { m_OnValueChanged = value; }
        }

        public int value
        {
            get { return m_Value; }
            set
            {
                int newValue = Mathf.Clamp(value, 0, m_Options.Count - 1);
                if (m_Options.Count == 0 || m_Value == newValue)
                    return;
                m_Value = newValue;
                RefreshShownValue();
                m_OnValueChanged.Invoke(m_Value);
            }
        }

        public void RefreshShownValue()
        {
            OptionData data = m_Value >= 0 && m_Value < m_Options.Count ? m_Options[m_Value] : null;
            if (m_CaptionText != null)
                m_CaptionText.text = data != null && data.text != null ? data.text : "";
            if (m_CaptionImage != null)
            {
                m_CaptionImage.sprite = data != null ? data.image : null;
                m_CaptionImage.enabled = m_CaptionImage.sprite != null;
            }
        }

        public void ClearOptions()
        {
            m_Options.Clear();
            m_Value = 0;
            RefreshShownValue();
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            RefreshShownValue();
        }

        protected override void OnDisable()
        {
            Hide();
            base.OnDisable();
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            Show();
        }

        public virtual void OnSubmit(BaseEventData eventData)
        {
            Show();
        }

        public virtual void OnCancel(BaseEventData eventData)
        {
            Hide();
        }

        protected DropdownItem GetItem(int index)
        {
            return index >= 0 && index < m_Items.Count ? m_Items[index] : null;
        }

        public void Show()
        {
            // Unity's Show also puts a blocker behind the list, keeps the list inside the canvas
            // and fades it in; this stub does none of these.
            if (!IsActive() || !IsInteractable() || m_Dropdown != null || m_Template == null)
                return;
            m_Template.gameObject.SetActive(true);
            DropdownItem itemTemplate = m_Template.GetComponentInChildren<DropdownItem>();
            m_Dropdown = CreateDropdownList(m_Template.gameObject);
            m_Dropdown.name = "Dropdown List";
            m_Dropdown.transform.SetParent(m_Template.parent, false);
            m_Template.gameObject.SetActive(false);
            // Unity's Show checks the template first and shows nothing, logging an error, when it
            // has no item with a toggle; here the copied list stays up with no items.
            if (itemTemplate == null)
                return;
            DropdownItem listTemplate = m_Dropdown.GetComponentInChildren<DropdownItem>();
            Transform content = listTemplate.transform.parent;
            m_Items.Clear();
            for (int i = 0; i < m_Options.Count; i++)
            {
                DropdownItem item = CreateItem(listTemplate);
                item.gameObject.SetActive(true);
                item.transform.SetParent(content, false);
                item.name = "Item " + i + (m_Options[i].text != null ? ": " + m_Options[i].text : "");
                if (item.text != null)
                    item.text.text = m_Options[i].text;
                if (item.image != null)
                {
                    item.image.sprite = m_Options[i].image;
                    item.image.enabled = item.image.sprite != null;
                }
                if (item.toggle != null)
                {
                    item.toggle.isOn = i == m_Value;
                    int index = i;
                    item.toggle.onValueChanged.AddListener(on => OnSelectItem(index));
                }
                m_Items.Add(item);
            }
            listTemplate.gameObject.SetActive(false);
            OnCreatedItems();
        }

        public void Hide()
        {
            // Unity's Hide fades the list out and destroys it after a delay, removes the blocker
            // and selects the dropdown again; here the list is destroyed at once.
            if (m_Dropdown == null)
                return;
            DestroyDropdownList(m_Dropdown);
            m_Dropdown = null;
            m_Items.Clear();
        }

        void OnSelectItem(int index)
        {
            value = index;
            Hide();
        }

        // Called after Show has made one item for each option.
        protected virtual void OnCreatedItems() { }

        protected virtual GameObject CreateDropdownList(GameObject template)
        {
            return Instantiate(template);
        }

        protected virtual void DestroyDropdownList(GameObject dropdownList)
        {
            Destroy(dropdownList);
        }

        DropdownItem CreateItem(DropdownItem itemTemplate)
        {
            return Instantiate(itemTemplate);
        }
    }
}
