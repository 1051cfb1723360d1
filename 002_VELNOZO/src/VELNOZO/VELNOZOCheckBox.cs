/*
 * A checkbox whose checked state is the active flag of OverlayTransform's game object. A click
 * flips that flag and passes the new state to OnCheckCallback, while SetCheck changes it without
 * calling the callback.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace VELNOZO
{
    public class VELNOZOCheckBox : MonoBehaviour, IPointerClickHandler
    {
        public bool GetCheck()
        {
            // Reads activeSelf, so an inactive parent does not make the box unchecked.
            return OverlayTransform.gameObject.activeSelf;
        }

        public void SetCheck(bool flag)
        {
            OverlayTransform.gameObject.SetActive(flag);
        }

        public Transform OverlayTransform;

        [System.Serializable]
        public class OnCheckHandler : UnityEvent<bool>
        {

        }

        public OnCheckHandler OnCheckCallback = new OnCheckHandler();

        public void OnPointerClick(PointerEventData eventData)
        {
            OverlayTransform.gameObject.SetActive(!OverlayTransform.gameObject.activeSelf);
            OnCheckCallback.Invoke(OverlayTransform.gameObject.activeSelf);
        }
    }
}
