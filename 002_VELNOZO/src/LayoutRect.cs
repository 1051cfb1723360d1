/*
 * Keeps another RectTransform sized and placed from this one. Each time this rect's dimensions
 * change, the attached rect gets this rect's sizeDelta minus the width and height offsets, and
 * this object's local position minus the x and y offsets.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[RequireComponent(typeof(RectTransform))]
public class LayoutRect : UIBehaviour
{
    public float HeightOffset;

    public float WidthOffset;

    public float xOffset;        					// 轴心点位置偏移

    public float yOffset;						// 轴心点位置偏移   

    public RectTransform attach;

    protected RectTransform mRectTransform;

    private void Test()
    {
        Fresh();
    }

    protected override void Awake()
    {
        base.Awake();
        mRectTransform = base.gameObject.GetComponent<RectTransform>();
    }

    protected override void OnRectTransformDimensionsChange()
    {
        base.OnRectTransformDimensionsChange();
        Fresh();
    }

    protected void Fresh()
    {
        // Nothing happens until a target is assigned and Awake has cached the RectTransform, so
        // dimension changes that arrive before Awake are ignored.
        if (attach == null) { return; }
        if (mRectTransform == null) { return; }

        Vector2 sizeDelta = mRectTransform.sizeDelta;
        attach.sizeDelta = new Vector2(sizeDelta.x - WidthOffset, sizeDelta.y - HeightOffset);
        // The local position is shifted as a plain vector, and the offset vector has z 0, so z is
        // kept; for example (100,50,0) with offsets 10 and 5 gives (90,45,0).
        attach.localPosition = base.transform.localPosition - new Vector3(xOffset, yOffset);
    }
}
