/*
 * Fits a target RectTransform around this object's rectangle. The target's size becomes this
 * rect's sizeDelta plus the size offsets, and its world position becomes this rect's center plus
 * CenterOffset, converted through the parent transform. Fresh runs on each dimension change and,
 * while EnableUpdate is set, every frame. SetRectOffset replaces the offsets and turns per-frame
 * updates on. Fresh calls Awake itself when initialization has not happened yet, so it can run
 * before the component is awake.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[RequireComponent(typeof(RectTransform))]
public class LayoutRectThree : UIBehaviour
{
    /// <summary>
    /// SetRectOffset compares a positive guid against this value; a guid of zero or below skips the
    /// check.
    /// </summary>
    public int GUID = -1;
    public float OffsetX;
    public float OffsetY;                                   //尺寸偏移
    public Vector3 CenterOffset = Vector3.zero;         //中心偏移
	public float scale = 1f;                            //缩放比例
    public bool HideByZero = true;                      //当父级UI为0是是否隐藏,贴图部分不会设为0
    public bool EnableUpdate;                           //是否强制每帧更新
    public RectTransform AttachTransform;               //目标图

    protected Transform mParent;
    protected bool IsInit;

    protected RectTransform mRectTransform;

    private void Test()
    {
        Awake();
        Fresh();
    }

    private void Update()
    {
        if (!EnableUpdate) { return; }
        Fresh();
    }

    /// <summary>
    /// Returns false and changes nothing when a positive guid does not match GUID; for example GUID
    /// 5 with guid 3 is rejected, while the default guid of -1 always applies.
    /// </summary>
    public bool SetRectOffset(float offsetX, float offsetY, float centerX, float centerY, int guid = -1)
    {
        if (guid>0 && GUID!=guid)
        {
            return false;
        }
        OffsetX = offsetX;
        OffsetY = offsetY;
        CenterOffset = new Vector3(centerX, centerY, 0);
        EnableUpdate = true;
        return true;
    }

    protected override void Awake()
    {
        base.Awake();
        mRectTransform = base.gameObject.GetComponent<RectTransform>();
        mParent = base.transform.parent;
        // A centered pivot makes the world position set in Fresh the target's center.
        AttachTransform.pivot = new Vector2(0.5f, 0.5f);
        IsInit = true;
    }

    protected override void OnRectTransformDimensionsChange()
    {
        base.OnRectTransformDimensionsChange();
        Fresh();
    }

    public void Fresh()
    {
        if (!IsInit) { Awake(); }
        Vector2 sizeDelta = mRectTransform.sizeDelta;
        float width = sizeDelta.x;
        float height = sizeDelta.y;

        if (HideByZero)
        {
            // A width of zero or less, or a height of exactly zero, collapses the target to zero
            // size and skips positioning; a negative height is not caught here.
            if (width <= 0 || height == 0)
            {
                AttachTransform.sizeDelta = Vector2.zero;
                return;
            }
        }
        
        float w = width + OffsetX;
        float h = height + OffsetY;
        // localPosition is the pivot point in the parent's space, so the steps below move it to
        // the rect's center.
        Vector3 center = base.transform.localPosition + CenterOffset;
       
        // 变换UICorner的坐标系
        Vector2 pivot = mRectTransform.pivot;
        // Only pivots of exactly 0 or 1 are corrected; for example width 200 with pivot x 0 moves
        // the center right by 100. Any other pivot value, including 0.5, leaves the center
        // unchanged.
        if (pivot.x == 0)
        {
            center.x += width / 2;
        }
        else if (pivot.x == 1)
        {
            center.x -= width / 2;
        }

        if (pivot.y == 0)
        {
            center.y += height / 2;
        }
        else if (pivot.y == 1)
        {
            center.y -= height / 2;
        }

        // 计算引导图的中心点和长宽
        AttachTransform.sizeDelta = new Vector2(w, h);
        // The center is in the parent's local space, so TransformPoint turns it into the world
        // position that is assigned to the target.
        Vector3 pos = base.transform.parent.TransformPoint(center);
        AttachTransform.position = pos;
        
    }
}
