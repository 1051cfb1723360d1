/*
 * Lays out a fixed grid of pooled item clones inside a ScrollRect's Content and spreads creation
 * and refresh work over frames. RefreshGridsWithNum stores the row, column and total counts, and
 * CreateGrids restarts the creation coroutine and sizes the Content. That coroutine first recycles
 * surplus items, then adds missing ones FrameNum per frame through AddGirds, which positions each
 * item, wires its callbacks and passes it to the bind callback. Recycled items go onto a stack
 * pool and are hidden either at once or, when RecycleSlow is set, in batches during LateUpdate.
 * Items store 1-based indices, while lookups and AddGirds take 0-based ones.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace VELNOZO
{
    public class UIScrollViewSlow : MonoBehaviour
    {
        public GameObject ClonePrefab;

        public int spacePosX = 10;  //间距X
        public int spacePosY = 10;  //间距Y
        public int itemOffsetX = 3; //第一列的偏移
        public int itemOffsetY = -3;    //第一行的偏移

        public int itemWidth = 94;  //元素宽度
        public int itemHeight = 94; //元素高度

        public string NameFormat = "";
        /// <summary>
        /// Because the check is ++count &gt;= FrameNum, a value of 1 or less yields after every
        /// item.
        /// </summary>
        public int FrameNum = 2;		// 每一帧创建或刷新CSGUIBaseItem的数量
        /// <summary>
        /// Only read by UpdateRecycleObj, so it only matters when RecycleSlow is set.
        /// </summary>
        public int mRecycleOBJLen = 30;     // 每一帧回收OBJ速度

        public GameObject Content;
        public RectTransform ViewPort;
        On_VELNOZOBaseItem_Bind_Delegate bindAction;   //回调
        int TestJumpIdx = 0;
        public bool RecycleSlow = false;    // 是否使用缓慢方式回收OBJ

        Coroutine mCreatCoroutine = null;   // 创建列表中CSGUIBaseItem
        static int mGuid = 0;      // 列表中Item的唯一标识
        Dictionary<int, OnPointer_VELNOZOBaseItem_Delegate> onBtnActionList = null;   // 按键事件回调
        List<VELNOZOBaseItem> mItemList = new List<VELNOZOBaseItem>();  // 存储克隆件列表
        /// <summary>
        /// Items here are not in mItemList; CreateItem pops from this stack before instantiating
        /// anything new.
        /// </summary>
        Stack<VELNOZOBaseItem> mItemPool = new Stack<VELNOZOBaseItem>();    // 可用的克隆体（重复利用）
        /// <summary>
        /// An item can be here and in mItemPool at the same time, so CreateItem removes it on
        /// reuse; otherwise a later slow drain would hide an item that is in use again.
        /// </summary>
        List<VELNOZOBaseItem> mWaitRecycleObjPool = new List<VELNOZOBaseItem>();  // 等待回收到OBJpool的克隆体（缓慢回收）
        /// <summary>
        /// Holds the 1-based index of the most recently added item, e.g. row 1, column 2 with 5
        /// columns gives 8.
        /// </summary>
        int mLastIndex = -1;
        int mCurSelectedIdx = -1;
        /// <summary>
        /// Read once in Awake, so the jump clamping uses the viewport size from that moment.
        /// </summary>
        float mViewHeight;	// ViewPort的高度
        float mViewWidth;	// ViewPort的宽度
        int mContentHeight;	// Content的高度
        int mRow = 6;	// 总行
        int mColumn = 5;	// 总列
        ScrollRect mScrollRect;
        int mTotalNum = 0;
        RectTransform mContentRectTransform;
        OnPointer_VELNOZOBaseItem_Delegate onClickCallback;
        OnPointer_VELNOZOBaseItem_Delegate onLongTouchClickCallback;

        private void TestJump()
        {
            Jump(TestJumpIdx);
        }

        void Start()
        {
        }

        /// <summary>
        /// Content must be assigned before Awake, because every later size and position call goes
        /// through the cached mContentRectTransform.
        /// </summary>
        void Awake()
        {
            if (Content)
            {
                mContentRectTransform = Content.GetComponent<RectTransform>();
            }

            mScrollRect = GetComponent<ScrollRect>();

            if (ViewPort != null)
            {
                mViewHeight = ViewPort.rect.height;
                mViewWidth = ViewPort.rect.width;
            }
        }

        void LateUpdate()
        {
            // Drains the slow-recycle list once per frame, after every Update has run.
            UpdateRecycleObj();
        }

        /// <summary>
        /// num 0 makes CreateGrids fill the whole grid; for example num 0 with row 6 and col 5
        /// creates 30 items.
        /// </summary>
        public void RefreshGridsWithNum(int num, int row, int col, bool setContentZero)
        {
            mRow = row;
            mColumn = col;
            mTotalNum = num;
            CreateGrids(setContentZero);
        }

        //创建格子
        private VELNOZOBaseItem CreateItem()
        {
            VELNOZOBaseItem item = null;
            if (mItemPool.Count > 0)        // 克隆体池里面有可用的克隆体
            {
                item = mItemPool.Pop();     // 取出一个克隆体
                mWaitRecycleObjPool.Remove(item);
                item.transform.localScale = Vector3.one;
            }
            else        // 没有可用的克隆体
            {
                // Only reached when the pool is empty; the new clone is parented under Content
                // directly.
                item = GameObject.Instantiate(ClonePrefab, Content.transform).GetComponent<VELNOZOBaseItem>();
            }
            mItemList.Add(item);
            return item;
        }

        private void CreateGrids(bool setContentZero = false)
        {
            if (mTotalNum == 0)
            {
                mTotalNum = mRow * mColumn;
            }

            //创建之前先停止刷新界面
            if (mScrollRect)
            {
                mScrollRect.velocity = Vector2.zero;
            }

            // Only one creation coroutine may run; otherwise two coroutines would append to
            // mItemList with clashing indices.
            if (mCreatCoroutine != null)
            {
                StopCoroutine(mCreatCoroutine);     // 先停止其他已经开始的（互斥）协程
            }
            // StartCoroutine runs the coroutine right away up to its first yield, so the surplus
            // recycling has happened before the content is sized below.
            mCreatCoroutine = StartCoroutine(CreateItemsCoroutine(mTotalNum, mRow, mColumn));     // 开启创建Item的协程

            SetContentSize(mRow, mColumn);

            if (setContentZero)
            {
                SetContentLocalPos(0, 0);
            }
        }

        protected IEnumerator CreateItemsCoroutine(int tNum, int _row, int _column)
        {
            mTotalNum = tNum;
            mRow = _row;
            mColumn = _column;
            // Surplus items are removed from the end of mItemList, which holds items in index
            // order, so the lowest indices survive. For example, 12 items with tNum 8 recycles
            // indices 12 down to 9.
            if (mItemList.Count > tNum)
            {
                int counter = mItemList.Count - 1;
                int limit = 0;
                while (counter >= tNum && counter >= 0)      // 克隆体存在个数 > 实际需要个数
                {
                    RecycleItem(mItemList[counter]);    // 将多余的克隆体放入克隆体池
                    ++limit;
                    // RecycleItem returns early on a null entry without removing it, so Count
                    // would never shrink; this cap bounds the loop in that case.
                    if (limit >= 1000000)
                    {
                        break;
                    }
                    counter = mItemList.Count - 1;
                }
                SetContentSize(_row, _column);
            }
            if (mItemList.Count < tNum)
            {
                SetContentSize(mRow, mColumn);
                // Only the shortfall is created, e.g. 8 existing items with tNum 13 adds 5.
                yield return IE_AddExpandCount(tNum - mItemList.Count);
            }
            mCreatCoroutine = null;
        }

        private VELNOZOBaseItem AddGirds(int idx)
        {
            // Converts a 0-based flat index to a cell, e.g. idx 7 with mColumn 5 gives row 1,
            // column 2.
            int _row = idx / mColumn;   // 所在行
            int _col = idx % mColumn;   // 所在列
            return AddGirds(_row, _col);
        }

        private VELNOZOBaseItem AddGirds(int currow, int curcolumn)
        {
            VELNOZOBaseItem item = CreateItem();
            mLastIndex = currow * mColumn + (curcolumn + 1);
            item.SetIndex(mLastIndex);

            if (!string.IsNullOrEmpty(NameFormat))      // 给克隆体重新命名
            {
                item.name = string.Format(NameFormat, mLastIndex);
            }
            // With the default sizes, column 2 and row 1 give x = 104*2+3 = 211 and y = -104*1-3 =
            // -107. Rows grow downward from the Content's top.
            Vector3 pos = new Vector3((itemWidth + spacePosX) * curcolumn + itemOffsetX, -(spacePosY + itemHeight) * currow + itemOffsetY, 0);
            // Passing false keeps the local position set next instead of preserving the world
            // position from the pool parent.
            item.transform.SetParent(Content.transform, false);
            item.transform.localPosition = pos;
            if (onClickCallback != null)
            {
                item.SetClickEvent(onClickCallback);
            }
            if (onLongTouchClickCallback != null)
            {
                item.SetLongTouchEvent(onLongTouchClickCallback);
            }
            if (onBtnActionList != null)
            {
                foreach (var cur in onBtnActionList)
                {
                    int key = cur.Key;
                    OnPointer_VELNOZOBaseItem_Delegate action = cur.Value;
                    // The closure captures this item, so InvokeItemAction reads its ID, index,
                    // GUID and attachment when the click happens, not when the handler is bound.
                    item.SetChildButtonClick(key, () => { InvokeItemAction(item, action); }, true, 100);
                }
            }
            // Runs the bind callback so the data is filled in as soon as the item appears.
            RefreshItem(item);
            return item;
        }

        protected VELNOZOBaseItem GetItem(int _row, int _column)
        {
            // Takes a 0-based row and column and searches by the derived flat index; the search is
            // linear over mItemList.
            return GetItem(_row * mColumn + _column);
        }

        protected VELNOZOBaseItem GetItem(int index)
        {
            for (int i = 0; i < mItemList.Count; i++)
            {
                VELNOZOBaseItem item = mItemList[i];
                if (item != null && item.GetIndex() == index + 1)
                {
                    return item;
                }
            }
            return null;
        }

        private IEnumerator IE_AddExpandCount(int count)
        {
            int curFrameNum = 0;   // 缓存每一帧执行量
            var currIdx = mItemList.Count;
            // The total and row count are recomputed from what exists plus what is added. For
            // example, 8 + 5 = 13 items with 5 columns gives CeilToInt(2.6) = 3 rows.
            mTotalNum = currIdx + count;
            mRow = Mathf.CeilToInt((float)mTotalNum / (float)mColumn);
            for(int i = currIdx; i < mTotalNum; i++)
            {
                AddGirds(i);
                // With FrameNum 2 and 5 items to add, the coroutine yields after the 2nd and 4th
                // items, so the work spans three frames.
                if(++ curFrameNum >= FrameNum)      // 计算这1帧处理数量
                {
                    curFrameNum = 0;
                    yield return Yielders.EndOfFrame;
                }
            }
        }

        void RecycleItem(VELNOZOBaseItem item)
        {
            if (item == null)
            {
                return;
            }
            mItemPool.Push(item);       // item放入克隆体池中，以便重复使用
            if (!mWaitRecycleObjPool.Contains(item))
            {
                mWaitRecycleObjPool.Add(item);      // 将克隆体放入克隆体待回收池
            }
            // Removing the item from mItemList is what lets the shrink loop in
            // CreateItemsCoroutine progress.
            if (mItemList.Contains(item))
            {
                mItemList.Remove(item);
            }
            // Without slow recycling, the item is hidden now. It still stays in
            // mWaitRecycleObjPool until CreateItem takes it back.
            if (!RecycleSlow)
            {
                RecycleObj(item);
            }
        }

        public void UpdateRecycleObj()
        {
            if (!RecycleSlow)
            {
                return;
            }

            int recycleCount = mWaitRecycleObjPool.Count;
            if (recycleCount == 0)
            {
                return;
            }
            int counter = 0;
            // Only the entries present at the start are visited. Destroyed or null entries are
            // removed without counting, so 45 live entries with mRecycleOBJLen 30 hides 30 this
            // frame and 15 next frame.
            for (int i = 0; i < recycleCount; i++)
            {
                if (counter >= mRecycleOBJLen)  // 每次循环用来计算回收数量达到预定值
                {
                    return;
                }
                VELNOZOBaseItem citem = mWaitRecycleObjPool[0];   // 弹出列表中的第一个克隆体
                mWaitRecycleObjPool.RemoveAt(0);
                if (citem)
                {
                    RecycleObj(citem);  // 将克隆体的父亲变为自己并缩放为0
                    counter += 1;
                }
            }
        }

        void RecycleObj(VELNOZOBaseItem item)
        {
            if (item)
            {
                // Moving the item out of Content keeps it away from the grid and the ScrollRect
                // bounds. A zero scale hides it while it stays active.
                item.transform.SetParent(transform);
                item.transform.localScale = Vector3.zero;
            }
        }

        /// <summary>
        /// index is 0-based and matched against the stored 1-based index.
        /// </summary>
        public VELNOZOBaseItem GetGridByIndex(int index)
        {
            for (int idx = 0; idx < mItemList.Count; idx++)
            {
                if (mItemList[idx].GetIndex() == index + 1)
                {
                    return mItemList[idx];
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first item whose GetID matches, or null.
        /// </summary>
        public VELNOZOBaseItem GetGridByItemID(int itemID)
        {
            foreach (var item in mItemList)
            {
                if (item.GetID() == itemID)
                {
                    return item;
                }
            }
            return null;
        }

        VELNOZOBaseItem GetGridByGUID(long series)
        {
            if (mItemList.Count == 0)
            {
                return null;
            }
            for (int i = 0; i < mItemList.Count; i++)
            {
                if (mItemList[i].GetGUID() == series)
                {
                    return mItemList[i];
                }
            }
            return null;
        }

        public void ClearAllItems()
        {
            int count = mItemList.Count;
            if (count <= 0)
            {
                return;
            }

            // Walks backward because each RecycleItem call removes the entry from mItemList.
            // mTotalNum, mRow and the content size are left unchanged.
            for (int index = count - 1; index >= 0; index--)
            {
                RecycleItem(mItemList[index]);
            }
        }

        //设置Content的大小，以ViewPort窗口左下角为坐标点计算，后两位为坐标值
        private void SetContentSize(int _row, int _column)
        {
            // itemOffsetY is normally negative, so it adds to the height. With the defaults and 6
            // rows, the height is 6*104+3 = 627 and the width for 5 columns is 5*104+3 = 523.
            int contentHeight = _row * (itemHeight + spacePosY) - itemOffsetY;
            int contentWidth = _column * (itemWidth + spacePosX) + itemOffsetX;
            mContentRectTransform.sizeDelta = new Vector2(contentWidth, contentHeight);
        }

        private void SetContentSize()
        {
            // Resizes height only from mRow and keeps the current width, caching the result in
            // mContentHeight.
            mContentHeight = mRow * (itemHeight + spacePosY) - itemOffsetY;
            mContentRectTransform.sizeDelta = new Vector2(mContentRectTransform.sizeDelta.x, mContentHeight);
        }

        private void SetContentLocalPos(int x, int y)
        {
            if (mScrollRect != null)
            {
                // Clearing the velocity stops scroll inertia from moving the content right after
                // it is placed.
                mScrollRect.velocity = Vector2.zero;
            }
            mContentRectTransform.localPosition = new Vector3(x, y, 0);
        }

        public void Autolayout(int x, int y)
        {
            SetContentLocalPos(x, y);
            SetContentSize();
        }

        /// <summary>
        /// ---Content的大小变化冲突不能使用
        /// </summary>
        /// <param name="jumpIndex">从左上角算起，数值递加，逐行递加</param>
        public void JumpToLockX(int jumpIndex)
        {
            // jumpIndex is 1-based; an index beyond the total does nothing.
            if ((mTotalNum <= 0) || mTotalNum < jumpIndex)
            {
                return;
            }

            // For example, jumpIndex 8 with 5 columns is row 2, giving topBorder 104. With content
            // 627 and view 400, the limit is 227, so y becomes 104. Index 30 gives 520, which is
            // clamped to 227.
            int curRow = Mathf.CeilToInt((float)jumpIndex / (float)mColumn);

            float viewHeight = mViewHeight;                           //滚动窗口显示高度
            float contentHeight = mContentRectTransform.sizeDelta.y;             //滚动窗口内容高度
            Vector3 pos = mContentRectTransform.localPosition;

            float topBorder = (curRow - 1) * (itemHeight + spacePosY);
            topBorder = topBorder <= 0 ? 0 : topBorder;
            float downBorder = contentHeight - viewHeight;
            downBorder = downBorder < 0 ? 0 : downBorder;
            topBorder = topBorder >= downBorder ? downBorder : topBorder;
            pos.y = topBorder;
            mContentRectTransform.localPosition = pos;
        }

        /// <summary>
        /// ---Content的大小变化冲突不能使用
        /// </summary>
        /// <param name="jumpIndex">从左上角算起，数值递加，逐行递加</param>
        public void JumpToLockY(int jumpIndex)
        {
            if ((mTotalNum <= 0) || mTotalNum < jumpIndex)
            {
                return;
            }
            // For example, jumpIndex 8 with 5 columns gives column 3, so leftBorder = 2*104 = 208,
            // clamped to contentWidth - viewWidth.
            int curColumn = (jumpIndex - 1) % mColumn + 1;

            float viewWidth = mViewWidth;                             //滚动窗口显示宽度
            float contentWidth = mContentRectTransform.sizeDelta.x;             //滚动窗口内容宽度
            Vector3 pos = mContentRectTransform.localPosition;

            float leftBorder = (curColumn - 1) * (itemWidth + spacePosX);
            leftBorder = leftBorder <= 0 ? 0 : leftBorder;
            float rightBorder = contentWidth - viewWidth;
            rightBorder = rightBorder < 0 ? 0 : rightBorder;
            // Content moves to a negative x, the opposite sign of the offset used in JumpToLockX.
            leftBorder = leftBorder >= rightBorder ? rightBorder : leftBorder;
            pos.x = -leftBorder;
            mContentRectTransform.localPosition = pos;
        }

        /// <summary>
        /// ---ViewPort得Pivot点必须为（0，1），以左上角为锚点
        /// </summary>
        /// <param name="index">从左上角算起，数值递加，逐行递加</param>
        public void Jump(int index)
        {
            if (mScrollRect == null)
            {
                return;
            }

            // A vertical ScrollRect jumps along y and any other goes along x. If both directions
            // are enabled, only the vertical jump is used.
            if (mScrollRect.vertical)
            {
                JumpToLockX(index);
            }
            else
            {
                JumpToLockY(index);
            }
        }

        public void RefreshAllItem()
        {
            // Each call starts its own coroutine, and earlier refresh coroutines are not stopped.
            StartCoroutine(_RefreshAllItem());      // 开启刷新项目协程
        }

        private IEnumerator _RefreshAllItem()
        {
            int curFrameRefreshCount = 0;       //每一帧刷新数量
            // Count is re-read each step because items can be added or recycled between the
            // yields.
            for (int index = 0; index < mItemList.Count; index++)
            {
                RefreshItem(mItemList[index]);
                if (++curFrameRefreshCount >= FrameNum)    //限制每一帧刷新数量，防止因为频繁刷新导致掉帧
                {
                    curFrameRefreshCount = 0;
                    yield return Yielders.EndOfFrame;
                }
            }
        }

        private void RefreshItem(VELNOZOBaseItem item)
        {
            if (item == null)
            {
                return;
            }
            if (bindAction != null)
            {
                // The bind callback receives the item's stored 1-based index.
                bindAction(item.GetIndex(), item);
            }
        }

        public void RefreshItem(int index)      // 刷新指定克隆体
        {
            // index is 0-based here, unlike the value passed to the bind callback.
            VELNOZOBaseItem item = GetItem(index);
            if (item != null)
            {
                RefreshItem(item);
            }
        }

        public void RefreshItem(long guid)
        {
            VELNOZOBaseItem item = GetGridByGUID(guid);
            if (item != null)
            {
                RefreshItem(item);
            }
        }

        /// <summary>
        /// 组件按钮点击事件回调
        /// </summary>
        void InvokeItemAction(VELNOZOBaseItem item, OnPointer_VELNOZOBaseItem_Delegate action)
        {
            if (action != null)
            {
                action(item.GetID(), item.GetIndex(), item.GetGUID(), item.GetAttach());
            }
        }

        /// <summary>
        /// 组件按钮绑定回调
        /// </summary>
        public void SetChildButtonClickAction(int btnIdx, OnPointer_VELNOZOBaseItem_Delegate action)
        {
            // Replaces any existing action for the same button index. Only items built by AddGirds
            // after this call get the binding.
            if (onBtnActionList == null)
            {
                onBtnActionList = new Dictionary<int, OnPointer_VELNOZOBaseItem_Delegate>();
            }
            OnPointer_VELNOZOBaseItem_Delegate old;
            if (onBtnActionList.TryGetValue(btnIdx, out old))
            {
                onBtnActionList.Remove(btnIdx);
            }
            onBtnActionList.Add(btnIdx, action);
        }

        public void SetClickCallback(OnPointer_VELNOZOBaseItem_Delegate e)
        {
            // Takes effect only for items created or reused after this call, because AddGirds is
            // where it is attached.
            onClickCallback = e;
        }

        public void SetLongTouchClickCallback(OnPointer_VELNOZOBaseItem_Delegate e)
        {
            onLongTouchClickCallback = e;
        }

        /// <summary>
        /// 搜索组件信息、刷新克隆体回调
        /// </summary>
        public void SetBindCallback(On_VELNOZOBaseItem_Bind_Delegate e)
        {
            bindAction = e;
        }

        //判断某格子是否完整出现在视野里
        public bool IsInRect(int idx)
        {
            // idx is 0-based. For an item at y -107 with height 94, childDown = 94+107 = 201 and
            // childUp = -(contPos.y - 107). At contPos.y 0 with view height 400, both tests pass;
            // at contPos.y 250, 201 >= 250 fails.
            VELNOZOBaseItem temp = GetGridByIndex(idx);
            if (temp)
            {
                Vector2 contPos = mContentRectTransform.anchoredPosition;
                Vector2 contSize = mContentRectTransform.sizeDelta;
                float viewHeight = ViewPort.rect.height;
                float scrollY = contPos.y;
                var childRect = temp.GetComponent<RectTransform>();
                var childPos = childRect.anchoredPosition;
                var childSize = childRect.sizeDelta;
                float childDown = -(childPos.y - childSize.y);
                float childUp = -(contPos.y + childPos.y);
                return (childDown >= scrollY) && (childUp <= viewHeight);
            }
            return false;
        }
    }
}
