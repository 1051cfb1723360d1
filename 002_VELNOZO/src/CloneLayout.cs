/*
 * A ContentSizeFitter that raises LayoutEvent whenever its RectTransform changes size. Other code
 * reacts to the resize by adding, removing or clearing listeners.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;	  

public class CloneLayout : ContentSizeFitter {
	protected RectTransform mRectTransform;
	[SerializeField]
	public UnityEvent LayoutEvent = new UnityEvent();
	public void SetRectTransformChangeAction(UnityAction action) {
		LayoutEvent.AddListener(action);
	}
	public void ClearRectTransformChangeAction(UnityAction action) {
		LayoutEvent.RemoveListener(action);
	}
	public void ClearAction() {
		LayoutEvent.RemoveAllListeners();
	}
	protected override void OnRectTransformDimensionsChange () {
		// Listeners run only after the fitter's own handling of the size change.
		base.OnRectTransformDimensionsChange();
		if (mRectTransform == null) {
			mRectTransform = this.gameObject.GetComponent<RectTransform>();
		}
		if (LayoutEvent != null) {
			LayoutEvent.Invoke();
		}
	}
}
