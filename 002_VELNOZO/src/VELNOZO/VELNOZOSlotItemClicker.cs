/*
 * Replaces the base click behaviour: a click invokes OnClickEvent with no arguments and ignores
 * any delegate set through SetClickEvent.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
namespace VELNOZO
{
    public class VELNOZOSlotItemClicker : VELNOZOSlotItemBase
    {
        public OnClickHandler OnClickEvent = new OnClickHandler();
        public override void OnPointerClick(PointerEventData eventData)
        {
             OnClickEvent.Invoke();
        }
    }
}
