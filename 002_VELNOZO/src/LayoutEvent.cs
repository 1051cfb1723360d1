/*
 * Raises a serializable UnityEvent each time this object's RectTransform changes size, so
 * listeners set in the Inspector or added in code can react to layout changes without polling.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System;
using UnityEngine.Events;

[RequireComponent(typeof(RectTransform))]
public class LayoutEvent : UIBehaviour
{
    protected RectTransform mRectTransform;

    [Serializable]
    public class RectChangedAction : UnityEvent { };       

    [SerializeField]
    public RectChangedAction      RectChangeAction = new RectChangedAction();

    protected override void Awake()
    {
        base.Awake();
        mRectTransform = base.gameObject.GetComponent<RectTransform>();
    }

    protected override void OnRectTransformDimensionsChange()
    {
        base.OnRectTransformDimensionsChange();
        // The event is created when the field is initialized, so this check only matters if
        // something later replaces it with null.
        if (RectChangeAction != null)
        {
            RectChangeAction.Invoke();
        }
    }
}
