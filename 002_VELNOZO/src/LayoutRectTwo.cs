/*
 * Insets a target RectTransform inside this one by left, top, right and bottom margins. Fresh runs
 * on each dimension change and sets the target's anchoredPosition to the center of the inner area
 * and its sizeDelta to that area divided by scale. SetRectOffset only stores the margins, so they
 * take effect at the next dimension change.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[RequireComponent(typeof(RectTransform))]
public class LayoutRectTwo : UIBehaviour
{
    public float left;
    public float top;
    public float right;
    public float bottom;
	public float scale = 1f;
    public RectTransform AttachTransform;

    protected RectTransform mRectTransform;    

	private void Test()
	{
		Awake();
		Fresh();
	}    

    public void SetRectOffset(float _left, float _top, float _right, float _bottom)
    {
        left    = _left;
        top     = _top;
        right   = _right;
        bottom  = _bottom;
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
        if (mRectTransform == null || AttachTransform == null) { return; }

        Rect rect = mRectTransform.rect;
        float width = rect.width;
        float height = rect.height;
        // Sizes come from rect rather than sizeDelta, so this is the rect's actual size; margins
        // larger than the rect give a negative size.
        float w = width - left - right;
        float h = height - top - bottom;

        // This value goes into anchoredPosition.y. For example, height 100, top 10 and bottom 30
        // give h 60 and 30+30-50 = 10.
        float y = h / 2 + bottom - height / 2;
        // This value goes into anchoredPosition.x. For example, width 200, left 20 and right 40
        // give w 140 and 70+20-100 = -10.
        float x = w / 2 + left - width / 2;
        // Only the size is divided by scale, not the position; for example w 140 with scale 2
        // gives a sizeDelta x of 70.
        w /= scale;
        h /= scale;
        AttachTransform.anchoredPosition = new Vector2(x, y);
        AttachTransform.sizeDelta = new Vector2(w, h);       
    }
}
