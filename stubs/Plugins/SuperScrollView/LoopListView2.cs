// Stand-in for SuperScrollView's LoopListView2 and LoopListViewItem2 (with the game's
// additions: prefab-name and last-item callbacks, items matched to their last index, the start
// callback and the Update its owner calls each frame): a virtualizing list in its ScrollRect's
// content. Items are laid out one after another along ArrangeType, each as long as its rect (plus
// its prefab's padding; an item not yet made counts as its prefab); for the visible range the list
// asks the owner's callback for the item of each index and hides the items that scroll out, for
// reuse.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace SuperScrollView
{
    public partial class LoopListViewInitParam
    {
    }

    public partial class LoopListViewItem2 : LoopItemBase
    {
        public int ItemId = -1;
        public object UserObjectData;
        public int UserIntData1;
        public int UserIntData2;
        public string UserStringData1;
        public string UserStringData2;
        /// <summary>
        /// This stub never writes DistanceWithViewPortSnapCenter itself, while SuperScrollView
        /// updates it on shown items as it checks the snap target.
        /// </summary>
        public float DistanceWithViewPortSnapCenter;
        public float StartPosOffset;
        public int ItemCreatedCheckFrameCount;
        public float Padding;
        public bool IsInitHandlerCalled;
        public LoopListView2 ParentListView;

        public float TopY
        {
            get { return CachedRectTransform.anchoredPosition.y + (1f - CachedRectTransform.pivot.y) * CachedRectTransform.rect.height; }
        }

        public float BottomY
        {
            get { return TopY - CachedRectTransform.rect.height; }
        }

        public float LeftX
        {
            get { return CachedRectTransform.anchoredPosition.x - CachedRectTransform.pivot.x * CachedRectTransform.rect.width; }
        }

        public float RightX
        {
            get { return LeftX + CachedRectTransform.rect.width; }
        }

        // The length along the list's axis.
        public float ItemSize
        {
            get
            {
                bool vertical = ParentListView == null || ParentListView.IsVertical;
                return vertical ? CachedRectTransform.rect.height : CachedRectTransform.rect.width;
            }
        }

        public float ItemSizeWithPadding
        {
            get { return ItemSize + Padding; }
        }
    }

    public partial class LoopListView2 : LoopViewBase
    {
        public ListItemArrangeType ArrangeType = ListItemArrangeType.TopToBottom;

        readonly ItemPool<LoopListViewItem2> pool = new ItemPool<LoopListViewItem2>();
        readonly List<LoopListViewItem2> shown = new List<LoopListViewItem2>();
        readonly List<float> sizes = new List<float>();
        Func<LoopListView2, int, LoopListViewItem2> onGetItemByIndex;
        Func<LoopListView2, int, LoopListViewItem2> onLastItem;
        Func<int, string> itemName;
        int count;

        public int ShownItemCount
        {
            get { return shown.Count; }
        }

        // The shown items in index order.
        public List<LoopListViewItem2> ItemList
        {
            get { return shown; }
        }

        internal bool IsVertical
        {
            get { return ArrangeType == ListItemArrangeType.TopToBottom || ArrangeType == ListItemArrangeType.BottomToTop; }
        }

        // Items run towards -y (top to bottom) or -x (right to left) instead of +.
        protected override bool Backward
        {
            get { return ArrangeType == ListItemArrangeType.TopToBottom || ArrangeType == ListItemArrangeType.RightToLeft; }
        }

        protected override int Axis
        {
            get { return IsVertical ? 1 : 0; }
        }

        /// <summary>
        /// Unlike SuperScrollView's InitListView, which logs an error and returns when it is called
        /// a second time, this stub sets the list up again on every call.
        /// </summary>
        public void InitListView(int itemTotalCount, Func<LoopListView2, int, LoopListViewItem2> onGetItemByIndex, LoopListViewInitParam initParam = null)
        {
            this.onGetItemByIndex = onGetItemByIndex;
            Scroll.horizontal = !IsVertical;
            Scroll.vertical = IsVertical;
            RectTransform content = Content;
            float start = Backward ? 1f : 0f;
            content.anchorMin = IsVertical ? new Vector2(0f, start) : new Vector2(start, 0f);
            content.anchorMax = IsVertical ? new Vector2(1f, start) : new Vector2(start, 1f);
            content.pivot = IsVertical ? new Vector2(0.5f, start) : new Vector2(start, 0.5f);
            SetListItemCount(itemTotalCount, true);
        }

        public void SetItemNameAction(Func<int, string> action)
        {
            itemName = action;
        }

        public void SetOnLastItemAction(Func<LoopListView2, int, LoopListViewItem2> action)
        {
            onLastItem = action;
        }

        // With resetPos the list goes back to its start and every item is asked for again (the
        // data may have changed under each index); without, the shown items stay as they are.
        public void SetListItemCount(int itemCount, bool resetPos = true)
        {
            // In this stub a negative count becomes zero and gives an empty list, while
            // SuperScrollView takes a negative total count as an endless list.
            count = Mathf.Max(0, itemCount);
            if (sizes.Count > count)
            {
                sizes.RemoveRange(count, sizes.Count - count);
            }
            for (int i = shown.Count - 1; i >= 0; --i)
            {
                if (resetPos || shown[i].ItemIndex >= count)
                {
                    pool.Hide(shown, i, true);
                }
            }
            if (resetPos)
            {
                pool.ForEachHidden(item => item.ItemIndex = -1);
            }
            if (onLastItem != null && count > 0)
            {
                LoopListViewItem2 last = onLastItem(this, count - 1);
                if (last != null)
                {
                    Measure(last, count - 1);
                    pool.Hide(last);
                }
            }
            UpdateContentSize();
            if (resetPos)
            {
                ScrollPos = 0f;
            }
            UpdateListView();
        }

        // An item of the prefab, preferably the hidden one that last showed itemIndex (already
        // filled for it).
        public LoopListViewItem2 NewListViewItem(string itemPrefabName, int itemIndex)
        {
            return Take(itemPrefabName, x => x.ItemIndex == itemIndex);
        }

        // An item of the prefab; without keepItemIndex it comes with index -1, to be filled anew.
        public LoopListViewItem2 NewListViewItem(string itemPrefabName, bool keepItemIndex)
        {
            LoopListViewItem2 item = Take(itemPrefabName, null);
            if (item != null && !keepItemIndex)
            {
                item.ItemIndex = -1;
            }
            return item;
        }

        public void RefreshItemByItemIndex(int itemIndex)
        {
            int i = shown.FindIndex(x => x.ItemIndex == itemIndex);
            if (i < 0)
            {
                return;
            }
            pool.Hide(shown, i, true);
            LoopListViewItem2 item = Ask(itemIndex);
            if (item != null)
            {
                shown.Insert(i, item);
            }
            Place();
        }

        public void RefreshAllShownItem()
        {
            List<int> indices = shown.ConvertAll(x => x.ItemIndex);
            for (int i = shown.Count - 1; i >= 0; --i)
            {
                pool.Hide(shown, i, true);
            }
            foreach (int index in indices)
            {
                LoopListViewItem2 item = Ask(index);
                if (item != null)
                {
                    shown.Add(item);
                }
            }
            Place();
        }

        // Puts the item's start `offset` from the view's start.
        public void MovePanelToItemIndex(int itemIndex, float offset)
        {
            if (count == 0)
            {
                return;
            }
            itemIndex = Mathf.Clamp(itemIndex, 0, count - 1);
            Scroll.StopMovement();
            ScrollPos = OffsetOf(itemIndex) - offset;
            UpdateListView();
        }

        public void Update()
        {
            if (onGetItemByIndex == null)
            {
                return;
            }
            StartOnce();
            UpdateListView();
        }

        void UpdateContentSize()
        {
            RectTransform content = Content;
            Vector2 size = content.sizeDelta;
            size[Axis] = Length();
            content.sizeDelta = size;
        }

        // Hides the items that left the view and asks for the ones that came in.
        void UpdateListView()
        {
            if (onGetItemByIndex == null || Content == null)
            {
                return;
            }
            int first = 0;
            int last = -1;
            if (count > 0)
            {
                float from = ScrollPos;
                float to = from + ViewSize;
                float offset = 0f;
                first = -1;
                for (int i = 0; i < count; ++i)
                {
                    float size = SizeOf(i);
                    if (first < 0 && offset + size > from)
                    {
                        first = i;
                    }
                    if (offset >= to && first >= 0)
                    {
                        break;
                    }
                    last = i;
                    offset += size;
                }
                if (first < 0)
                {
                    first = last = count - 1;
                }
            }
            for (int i = shown.Count - 1; i >= 0; --i)
            {
                if (shown[i].ItemIndex < first || shown[i].ItemIndex > last)
                {
                    pool.Hide(shown, i, false);
                }
            }
            for (int index = first; index <= last; ++index)
            {
                if (shown.Exists(x => x.ItemIndex == index))
                {
                    continue;
                }
                LoopListViewItem2 item = Ask(index);
                if (item != null)
                {
                    shown.Add(item);
                }
            }
            shown.Sort((a, b) => a.ItemIndex.CompareTo(b.ItemIndex));
            UpdateContentSize();
            Place();
        }

        LoopListViewItem2 Ask(int index)
        {
            LoopListViewItem2 item = onGetItemByIndex(this, index);
            if (item == null)
            {
                return null;
            }
            item.ItemIndex = index;
            item.ParentListView = this;
            Measure(item, index);
            return item;
        }

        LoopListViewItem2 Take(string name, Func<LoopListViewItem2, bool> match)
        {
            LoopListViewItem2 item = pool.Get(ItemPrefabDataList, name, Content, match);
            if (item == null)
            {
                return null;
            }
            ItemPrefabConfData conf = ItemPool<LoopListViewItem2>.Find(ItemPrefabDataList, name);
            item.ItemPrefabName = name;
            item.Padding = conf != null ? conf.mPadding : 0f;
            item.ParentListView = this;
            return item;
        }

        void Measure(LoopListViewItem2 item, int index)
        {
            while (sizes.Count <= index)
            {
                sizes.Add(-1f);
            }
            sizes[index] = item.ItemSizeWithPadding;
        }

        float SizeOf(int index)
        {
            if (index < sizes.Count && sizes[index] >= 0f)
            {
                return sizes[index];
            }
            ItemPrefabConfData conf = ItemPool<LoopListViewItem2>.Find(ItemPrefabDataList, itemName != null ? itemName(index) : null);
            if (conf == null || conf.mItemPrefab == null)
            {
                return 0f;
            }
            RectTransform rect = conf.mItemPrefab.transform as RectTransform;
            float size = rect == null ? 0f : (IsVertical ? rect.rect.height : rect.rect.width);
            return size + conf.mPadding;
        }

        float OffsetOf(int index)
        {
            float offset = 0f;
            for (int i = 0; i < index; ++i)
            {
                offset += SizeOf(i);
            }
            return offset;
        }

        float Length()
        {
            return OffsetOf(count);
        }

        protected override float MaxScroll
        {
            get { return Mathf.Max(0f, Length() - ViewSize); }
        }

        void Place()
        {
            float sign = Backward ? -1f : 1f;
            float start = Backward ? 1f : 0f;
            foreach (LoopListViewItem2 item in shown)
            {
                RectTransform rect = item.CachedRectTransform;
                if (rect == null)
                {
                    continue;
                }
                Vector2 anchor = IsVertical ? new Vector2(0.5f, start) : new Vector2(start, 0.5f);
                rect.anchorMin = anchor;
                rect.anchorMax = anchor;
                rect.pivot = anchor;
                Vector2 position = Vector2.zero;
                position[Axis] = sign * OffsetOf(item.ItemIndex);
                rect.anchoredPosition = position;
            }
        }
    }
}
