// Stand-in for the game's UGUI Button additions: onEnterPointEvent and onExitPointEvent, invoked
// when the pointer enters or leaves the button.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public partial class Button
    {
        [SerializeField] ButtonClickedEvent m_OnEnterPointEvent = new ButtonClickedEvent();
        [SerializeField] ButtonClickedEvent m_OnExitPointEvent = new ButtonClickedEvent();

        public ButtonClickedEvent onEnterPointEvent
        {
            get { return m_OnEnterPointEvent; }
            set { m_OnEnterPointEvent = value; }
        }

        public ButtonClickedEvent onExitPointEvent
        {
            get { return m_OnExitPointEvent; }
            set { m_OnExitPointEvent = value; }
        }

        public override void OnPointerEnter(PointerEventData eventData)
        {
            base.OnPointerEnter(eventData);
            m_OnEnterPointEvent.Invoke();
        }

        public override void OnPointerExit(PointerEventData eventData)
        {
            base.OnPointerExit(eventData);
            m_OnExitPointEvent.Invoke();
        }
    }
}
