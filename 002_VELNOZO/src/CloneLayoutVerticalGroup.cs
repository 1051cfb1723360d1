/*
 * A VerticalLayoutGroup that raises LayoutEvent after each vertical layout pass, the last pass of
 * a rebuild. Listeners therefore see the children already positioned.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;	  

public class CloneLayoutVerticalGroup : VerticalLayoutGroup {
	[SerializeField]
	public UnityEvent LayoutEvent = new UnityEvent();
	public void SetRectTransformChangeAction(UnityAction action) {
		LayoutEvent.AddListener(action);
	}
	public void ClearRectTransformChangeAction(UnityAction action) {
		LayoutEvent.RemoveListener(action);
	}
	public override void SetLayoutVertical () {
		base.SetLayoutVertical();
		LayoutEvent.Invoke();
	}
}
