// Stand-in for SuperScrollView's LoopGridView and LoopGridViewItem (with the game's additions:
// prefab-name and used-item callbacks, items matched to their last index, the start callback and
// the Update its owner calls each frame): a virtualizing grid in its ScrollRect's content. A fixed
// number of columns (the grid scrolls vertically) or rows (horizontally), equal cells (the item
// size, or the first prefab's, plus the item padding), filled from the corner the arrange type
// names. For the visible rows (columns) the grid asks the owner's callback for the item of each
// cell and hides the items that scroll out, for reuse.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace SuperScrollView
{
    public partial struct RowColumnPair
    {
        public int mRow;
        public int mColumn;

        public RowColumnPair(int row, int column)
        {
            mRow = row;
            mColumn = column;
        }
    }

    public partial class LoopGridViewSettingParam
    {
        public GridFixedType mGridFixedType;
        public int mFixedRowOrColumnCount;
        public Vector2 mItemSize;
        public Vector2 mItemPadding;
    }

    public partial class LoopGridViewInitParam
    {
    }

    public partial class LoopGridViewItem : LoopItemBase
    {
        public int Row = -1;
        public int Column = -1;
        public LoopGridView ParentGridView;
    }

    public partial class LoopGridView : LoopViewBase
    {
        public GridItemArrangeType ArrangeType = GridItemArrangeType.TopLeftToBottomRight;
        public GridFixedType GridFixedType = GridFixedType.ColumnCountFixed;
        public int FixedRowOrColumnCount = 1;
        // Zero takes the first prefab's size.
        public Vector2 ItemSize;
        public Vector2 ItemPadding;

        readonly ItemPool<LoopGridViewItem> pool = new ItemPool<LoopGridViewItem>();
        readonly List<LoopGridViewItem> shown = new List<LoopGridViewItem>();
        Func<LoopGridView, int, int, int, LoopGridViewItem> onGetItem;
        Func<LoopGridView, int, int, int, LoopGridViewItem> onGetUsedItem;
        Func<int, string> itemName;
        int count;
        bool hasSnapTarget;
        RowColumnPair snapTarget;

        public int ItemTotalCount
        {
            get { return count; }
        }

        bool Vertical
        {
            get { return GridFixedType == GridFixedType.ColumnCountFixed; }
        }

        bool FromRight
        {
            get { return ArrangeType == GridItemArrangeType.TopRightToBottomLeft || ArrangeType == GridItemArrangeType.BottomRightToTopLeft; }
        }

        bool FromBottom
        {
            get { return ArrangeType == GridItemArrangeType.BottomLeftToTopRight || ArrangeType == GridItemArrangeType.BottomRightToTopLeft; }
        }

        int Fixed
        {
            get { return Mathf.Max(1, FixedRowOrColumnCount); }
        }

        // The rows (vertical grid) or columns (horizontal) that the items fill.
        int Lines
        {
            get { return (count + Fixed - 1) / Fixed; }
        }

        Vector2 CellSize
        {
            get
            {
                Vector2 size = ItemSize;
                if (size == Vector2.zero && ItemPrefabDataList.Count > 0 && ItemPrefabDataList[0].mItemPrefab != null)
                {
                    RectTransform rect = ItemPrefabDataList[0].mItemPrefab.transform as RectTransform;
                    if (rect != null)
                    {
                        size = rect.rect.size;
                    }
                }
                return size + ItemPadding;
            }
        }

        float LineSize
        {
            get { return Vertical ? CellSize.y : CellSize.x; }
        }

        protected override int Axis
        {
            get { return Vertical ? 1 : 0; }
        }

        // Along the scroll axis, lines run towards -y (from the top) or -x (from the right).
        protected override bool Backward
        {
            get { return Vertical ? !FromBottom : FromRight; }
        }

        protected override float MaxScroll
        {
            get { return Mathf.Max(0f, Lines * LineSize - ViewSize); }
        }

        public void InitGridView(int itemTotalCount, Func<LoopGridView, int, int, int, LoopGridViewItem> onGetItemByRowColumn,
            LoopGridViewSettingParam settingParam = null, LoopGridViewInitParam initParam = null)
        {
            onGetItem = onGetItemByRowColumn;
            if (settingParam != null)
            {
                GridFixedType = settingParam.mGridFixedType;
                FixedRowOrColumnCount = settingParam.mFixedRowOrColumnCount;
                ItemSize = settingParam.mItemSize;
                ItemPadding = settingParam.mItemPadding;
            }
            UpdateAllGridSetting();
            SetListItemCount(itemTotalCount, true);
        }

        public void SetItemNameAction(Func<int, string> action)
        {
            itemName = action;
        }

        public void SetOnGetUsedItemAction(Func<LoopGridView, int, int, int, LoopGridViewItem> action)
        {
            onGetUsedItem = action;
        }

        // With resetPos the grid goes back to its start and every item is asked for again (the
        // data may have changed under each index); without, the shown items stay as they are.
        public void SetListItemCount(int itemCount, bool resetPos = true)
        {
            count = Mathf.Max(0, itemCount);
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
            UpdateContentSize();
            if (resetPos)
            {
                ScrollPos = 0f;
            }
            UpdateGridViewContent();
        }

        // An item of the prefab, to be filled anew.
        public LoopGridViewItem GetNewItem(string itemPrefabName)
        {
            LoopGridViewItem item = Take(itemPrefabName, null);
            if (item != null)
            {
                item.ItemIndex = -1;
            }
            return item;
        }

        // An item of the prefab, preferably the hidden one that last showed itemIndex (already
        // filled for it).
        public LoopGridViewItem GetUsedItem(string itemPrefabName, int itemIndex)
        {
            return Take(itemPrefabName, x => x.ItemIndex == itemIndex);
        }

        public RowColumnPair GetRowColumnByItemIndex(int itemIndex)
        {
            int line = itemIndex / Fixed;
            int place = itemIndex % Fixed;
            return Vertical ? new RowColumnPair(line, place) : new RowColumnPair(place, line);
        }

        public int GetItemIndexByRowColumn(int row, int column)
        {
            return Vertical ? row * Fixed + column : column * Fixed + row;
        }

        public LoopGridViewItem GetShownItemByItemIndex(int itemIndex)
        {
            return shown.Find(x => x.ItemIndex == itemIndex);
        }

        public LoopGridViewItem GetShownItemByRowColumn(int row, int column)
        {
            return shown.Find(x => x.Row == row && x.Column == column);
        }

        // The item is filled again in place by the fresh action when one is set, else asked for
        // again.
        public void RefreshItemByItemIndex(int itemIndex)
        {
            int i = shown.FindIndex(x => x.ItemIndex == itemIndex);
            if (i < 0)
            {
                return;
            }
            bool done = false;
            Fresh(shown[i], ref done);
            if (done)
            {
                return;
            }
            pool.Hide(shown, i, true);
            Show(itemIndex, onGetItem);
        }

        public void RefreshItemByRowColumn(int row, int column)
        {
            RefreshItemByItemIndex(GetItemIndexByRowColumn(row, column));
        }

        // Every shown cell is asked for again, through the used-item callback when there is one.
        public void RefreshAllShownItem()
        {
            List<int> indices = shown.ConvertAll(x => x.ItemIndex);
            for (int i = shown.Count - 1; i >= 0; --i)
            {
                pool.Hide(shown, i, onGetUsedItem == null);
            }
            foreach (int index in indices)
            {
                Show(index, onGetUsedItem ?? onGetItem);
            }
        }

        // Puts the item's line at the view's start, moved by the offsets.
        public void MovePanelToItemByIndex(int itemIndex, float offsetX = 0f, float offsetY = 0f)
        {
            if (count == 0)
            {
                return;
            }
            RowColumnPair pair = GetRowColumnByItemIndex(Mathf.Clamp(itemIndex, 0, count - 1));
            MovePanelToItemByRowColumn(pair.mRow, pair.mColumn, offsetX, offsetY);
        }

        public void MovePanelToItemByRowColumn(int row, int column, float offsetX = 0f, float offsetY = 0f)
        {
            int line = Vertical ? row : column;
            Scroll.StopMovement();
            ScrollPos = line * LineSize - (Vertical ? offsetY : offsetX);
            UpdateGridViewContent();
        }

        public void ClearSnapData()
        {
            hasSnapTarget = false;
        }

        public void SetSnapTargetItemRowColumn(int row, int column)
        {
            snapTarget = new RowColumnPair(row, column);
            hasSnapTarget = true;
        }

        // Snapping moves at once to the target cell.
        public void ForceSnapUpdateCheck()
        {
            FinishSnapImmediately();
        }

        public void FinishSnapImmediately()
        {
            if (hasSnapTarget)
            {
                MovePanelToItemByRowColumn(snapTarget.mRow, snapTarget.mColumn);
                hasSnapTarget = false;
            }
        }

        public void ForceToCheckContentPos()
        {
            VaildAndSetContainerPos();
        }

        // Brings the content back within its scroll range.
        public void VaildAndSetContainerPos()
        {
            ScrollPos = ScrollPos;
        }

        public void UpdateAllGridSetting()
        {
            Scroll.horizontal = !Vertical;
            Scroll.vertical = Vertical;
            RectTransform content = Content;
            Vector2 corner = new Vector2(FromRight ? 1f : 0f, FromBottom ? 0f : 1f);
            content.anchorMin = corner;
            content.anchorMax = corner;
            content.pivot = corner;
            UpdateContentSize();
        }

        public void UpdateItemSize()
        {
            UpdateContentSize();
        }

        public void UpdateColumnRowCount()
        {
            UpdateContentSize();
        }

        public void UpdateContentSize()
        {
            RectTransform content = Content;
            if (content == null)
            {
                return;
            }
            Vector2 cell = CellSize;
            content.sizeDelta = Vertical
                ? new Vector2(Fixed * cell.x, Lines * cell.y)
                : new Vector2(Lines * cell.x, Fixed * cell.y);
        }

        // Hides the items whose line left the view and asks for the cells that came in.
        public void UpdateGridViewContent()
        {
            if (onGetItem == null || Content == null)
            {
                return;
            }
            float lineSize = LineSize;
            int firstLine = lineSize > 0f ? Mathf.FloorToInt(ScrollPos / lineSize) : 0;
            int lastLine = lineSize > 0f ? Mathf.CeilToInt((ScrollPos + ViewSize) / lineSize) - 1 : Lines - 1;
            int first = Mathf.Max(0, firstLine * Fixed);
            int last = Mathf.Min(count - 1, (lastLine + 1) * Fixed - 1);
            for (int i = shown.Count - 1; i >= 0; --i)
            {
                if (shown[i].ItemIndex < first || shown[i].ItemIndex > last)
                {
                    pool.Hide(shown, i, false);
                }
            }
            for (int index = first; index <= last; ++index)
            {
                if (!shown.Exists(x => x.ItemIndex == index))
                {
                    Show(index, onGetItem);
                }
            }
        }

        public void RecycleAllItem()
        {
            for (int i = shown.Count - 1; i >= 0; --i)
            {
                pool.Hide(shown, i, false);
            }
        }

        public void ClearAllTmpRecycledItem()
        {
            pool.DestroyHidden();
        }

        public void Update()
        {
            if (onGetItem == null)
            {
                return;
            }
            StartOnce();
            UpdateGridViewContent();
        }

        partial void Fresh(LoopGridViewItem item, ref bool done);

        void Show(int index, Func<LoopGridView, int, int, int, LoopGridViewItem> ask)
        {
            RowColumnPair pair = GetRowColumnByItemIndex(index);
            LoopGridViewItem item = ask(this, index, pair.mRow, pair.mColumn);
            if (item == null)
            {
                return;
            }
            item.ItemIndex = index;
            item.Row = pair.mRow;
            item.Column = pair.mColumn;
            item.ParentGridView = this;
            shown.Add(item);
            RectTransform rect = item.CachedRectTransform;
            if (rect == null)
            {
                return;
            }
            Vector2 corner = new Vector2(FromRight ? 1f : 0f, FromBottom ? 0f : 1f);
            rect.anchorMin = corner;
            rect.anchorMax = corner;
            rect.pivot = corner;
            Vector2 cell = CellSize;
            rect.anchoredPosition = new Vector2((FromRight ? -1f : 1f) * pair.mColumn * cell.x, (FromBottom ? 1f : -1f) * pair.mRow * cell.y);
        }

        LoopGridViewItem Take(string name, Func<LoopGridViewItem, bool> match)
        {
            LoopGridViewItem item = pool.Get(ItemPrefabDataList, name, Content, match);
            if (item != null)
            {
                item.ItemPrefabName = name;
                item.ParentGridView = this;
            }
            return item;
        }
    }
}
