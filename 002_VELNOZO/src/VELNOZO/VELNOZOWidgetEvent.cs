/*
 * Forwards a button click's widget ID and component index to the assigned m_ButtonClick handler.
 */
using UnityEngine;
using UnityEngine.Events;

namespace VELNOZO
{
    public class VELNOZOWidgetEvent : MonoBehaviour
    {
        public UnityAction<int, int> m_ButtonClick;

        public void OnButtonClick(int widgetID, int compIndex)
        {
            m_ButtonClick(widgetID, compIndex);
        }
    }
}
