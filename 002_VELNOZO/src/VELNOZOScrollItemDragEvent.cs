using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

using VELNOZO;

/// <summary>
/// Forwards drag events from a list item's child to its VELNOZOScrollItemBase; Init must run before
/// any drag or the calls throw.
/// </summary>
public class VELNOZOScrollItemDragEvent : MonoBehaviour, CSGUIIDragEvent, IBeginDragHandler, IDragHandler, IEndDragHandler
{
	VELNOZOScrollItemBase scItem;

	public void Init(VELNOZOScrollItemBase item){
		scItem = item;
	}

	public void OnBeginDrag(PointerEventData eventData)
	{
		scItem.OnBeginDrag (eventData);
	}

	public void OnEndDrag(PointerEventData eventData)
	{
		scItem.OnEndDrag (eventData);
	}

	public void OnDrag(PointerEventData eventData)
	{
		scItem.OnDrag (eventData);
	}


}
