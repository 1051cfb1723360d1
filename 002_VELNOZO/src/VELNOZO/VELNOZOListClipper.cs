/*
 * Scroll-list clipper that shows only the children overlapping the viewport. Setting
 * NeedUpdateClip asks for a clip pass, which runs once in the next LateUpdate. The pass walks
 * ItemList in order, passes each item to OnItemClipped with a visible or hidden result, and
 * records the first and last visible indices in TopBound and BottomBound. RefreshVisible then
 * calls OnItemRefresh for that index range. Subclasses change the hide or show behaviour by
 * overriding those two virtual methods.
 */
using System.Collections.Generic;
using UnityEngine;

namespace VELNOZO
{
public class VELNOZOListClipper : MonoBehaviour
{
    /// <summary>
    /// Dirty flag for clip passes; a pass clears it, so several requests in one frame cost one
    /// pass.
    /// </summary>
    protected bool mNeedUpdateClip;

    public List<RectTransform> ItemList = new List<RectTransform>();
    /// <summary>
    /// First and last visible indices from the latest clip pass, or -1 when nothing was visible or
    /// no pass has run.
    /// </summary>
    public int TopBound = -1;
    public int BottomBound = -1;

    public RectTransform ViewPort;
    public RectTransform Content;

    private float fTimePassed;

    public bool NeedUpdateClip
    {
        get
        {
            return mNeedUpdateClip;
        }
        set
        {
            mNeedUpdateClip = value;
        }
    }

    public bool IsVertical = true;
    public bool IsTopDown = true;

    protected virtual void Awake()
    {
    }

    /// <summary>
    /// Clipping after Update lets scroll and layout changes made during the frame count in the same
    /// frame.
    /// </summary>
    protected virtual void LateUpdate()
    {
        UpdateClip();
    }

    protected void UpdateClip()
    {
        if (!mNeedUpdateClip)
        {
            return;
        }

        // Cleared before clipping, so a request made during the pass asks for one more pass on the
        // next LateUpdate.
        mNeedUpdateClip = false;

        if (IsVertical)
        {
            ClipVertical();
        }
        else
        {
            ClipHorizontal();
        }
    }

    private void ClipVertical()
    {
        // The top-down branch expects items stacked downward from y 0, as RepositionVertical
        // places them.
        if (IsTopDown)
        {
            // 内容区域位置和大小
            var contentPosition = Content.anchoredPosition;
            var contentSize = Content.sizeDelta;

            // 显示区域大小
            var viewRect = ViewPort.rect;
            float viewSize = viewRect.height;
            float contentMotion = contentPosition.y;

            // Bounds are reset on each pass so that an empty or fully hidden list leaves both at
            // -1.
            TopBound = -1;
            BottomBound = -1;

            // 遍历所有子项
            for (int i = 0; i < ItemList.Count; i++)
            {
                var item = ItemList[i];
                // With content y at 0 and a 500 viewport height, an item at y -300 of height 100
                // passes both tests (400 < 0 fails, 300 > 500 fails) and is shown; one at y -600
                // fails the second test and is hidden.
                var itemPos = item.anchoredPosition;

                // 判断子项是否在显示区域之外
                if (-(itemPos.y - item.sizeDelta.y) < contentMotion || -contentPosition.y - itemPos.y > viewSize)
                {
                    OnItemClipped(item, i, false);
                }
                else
                {
                    // 更新地图裁剪区域
                    if (i > TopBound && TopBound < 0)
                            TopBound = i;

                    if (i > BottomBound)
                        BottomBound = i;

                    OnItemClipped(item, i, true);
                }
            }
        }
        else
        {
            // 内容区域位置和大小
            var contentPosition = Content.anchoredPosition;
            var contentSize = Content.sizeDelta;

            // 显示区域大小
            var viewRect = ViewPort.rect;
            // In the bottom-up branch an item is hidden when content y plus item y plus its height
            // is below 0, or when content y plus item y is larger than the viewport height.
            float viewSize = viewRect.height;

            // 裁剪的大小  
            float size = 0f;

            TopBound = -1;
            BottomBound = -1;

            for (int i = 0; i < ItemList.Count; i++)
            {
                var item = ItemList[i];
                var itemPos = item.anchoredPosition;

                // 判断子项是否在显示区域之外
                if (contentPosition.y + itemPos.y + item.sizeDelta.y < size || contentPosition.y + itemPos.y > viewSize)
                {
                    OnItemClipped(item, i, false);
                }
                else
                {
                    // 更新地图裁剪区域
                    if (i > TopBound && TopBound < 0)
                        TopBound = i;

                    if (i > BottomBound)
                        BottomBound = i;

                    OnItemClipped(item, i, true);
                }
            }
        }
    }

    /// <summary>
    /// Refreshes every index from TopBound to BottomBound inclusive, including any index in that
    /// range that was clipped.
    /// </summary>
    public void RefreshVisible()
    {
        // 如果裁剪范围无效 强制裁剪一次
        if (TopBound == -1 || BottomBound == -1)
        {
            NeedUpdateClip = true;
            UpdateClip();

            // Still -1 after a forced pass means no item is visible, for example an empty list, so
            // nothing is refreshed.
            if (TopBound == -1 || BottomBound == -1)
                return;
        }

        // 刷新可见物体的状态
        for (int i = TopBound; i <= BottomBound; i++)
        {
            var item = ItemList[i];
            OnItemRefresh(item, i);
        }
    }

    /// <summary>
    /// Uses the same tests as the top-down vertical branch on the x axis against the viewport
    /// width, for items laid out by RepositionHorizontal.
    /// </summary>
    private void ClipHorizontal()
    {
        // 内容区域位置和大小
        var contentPosition = Content.anchoredPosition;
        var contentSize = Content.sizeDelta;

        // 显示区域大小
        float viewSize = ViewPort.rect.width;

        // 裁剪的大小  
        float size = contentPosition.x;

        TopBound = -1;
        BottomBound = -1;

        for (int i = 0; i < ItemList.Count; i++)
        {
            var item = ItemList[i];
            var itemPos = item.anchoredPosition;

            // 判断子项是否在显示区域之外
            if (-(itemPos.x - item.sizeDelta.x) < size || -contentPosition.x - itemPos.x > viewSize)
            {
                OnItemClipped(item, i, false);
            }
            else
            {
                // 更新地图裁剪区域
                if (i > TopBound && TopBound < 0)
                        TopBound = i;

                if (i > BottomBound)
                    BottomBound = i;

                OnItemClipped(item, i, true);
            }
        }
    }

    /// <summary>
    /// By default a clip result only toggles the item's GameObject active state.
    /// </summary>
    public virtual void OnItemClipped(RectTransform rect, int index, bool result)
    {
        rect.gameObject.SetActive(result);
    }

    /// <summary>
    /// Empty in this class; subclasses supply the refresh for visible items.
    /// </summary>
    public virtual void OnItemRefresh(RectTransform rect, int index)
    {
    }
}
}
