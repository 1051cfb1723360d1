/*
 * Lays out a scrolling grid of pooled item cells cloned from a prefab under a content rect, and
 * feeds each cell either from per-cell key/value dictionaries or through a bind delegate. Cells
 * come from CreateItem, which reuses a stack of recycled cells, get their position, 1-based index
 * and callbacks in AddGirds, and go back to the stack through RecycleItem. Normal creation mode
 * builds all cells at once; slow mode builds a few per frame in a coroutine and, with
 * recycleUnVisable, turns scroll events into one LateUpdate pass that pools off-screen rows and
 * rebuilds visible ones from mItemPropData. Callbacks and bindType must be set before cells are
 * created, since AddGirds wires them only at creation. Pointer handlers on this component hit-test
 * the cells themselves to raise clicks and timed long touches.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using System.Collections;
using System.Collections.Generic;
using Lua;

namespace VELNOZO
{
	/// <summary>
	/// Scrolling grid of VELNOZOBaseItem cells laid out in rows and columns under Content. Cell
	/// indices handed to items are 1-based (row * mColumn + column + 1), while lookups such as
	/// GetItem and GetGridByIndex take 0-based indices and compare against index + 1.
	/// </summary>
	public class UIScrollViewBase : MonoBehaviour, IBeginDragHandler, IEndDragHandler, IDragHandler, IPointerUpHandler, IPointerDownHandler, IPointerClickHandler
    {

        /// <summary>
        /// Chooses how cells get content: eBindData pushes stored dictionaries through
        /// SetItemListData and SetItemData, while eBindWidget calls the delegate given to
        /// SetBindCallback with the cell's index; the data-only APIs log an error and return in
        /// widget mode.
        /// </summary>
        [HideInInspector]
        public enum BindType
        {
            eBindData,
            eBindWidget
        };

        /// <summary>
        /// Chooses creation: eCreatNomal builds every cell synchronously, eCreatSlow spreads
        /// creation over frames in coroutines, keeps mItemPropData as the per-cell data store, and
        /// is the only mode the scroll-time pass in HandleItemsByVisable runs in.
        /// </summary>
        [HideInInspector]
        public enum CreatType
        {
            eCreatNomal,
            eCreatSlow
        };

		/// <summary>
		/// Cell template; CreateItem instantiates it under Content when the pool is empty, and
		/// HandleItemsByVisable reads its rect height for the row visibility test.
		/// </summary>
		public GameObject ClonePrefab;

		public GameObject Content;
        
        public RectTransform ViewPort;

        /// <summary>
        /// Layout in content pixels: a cell at row r, column c sits at x = (itemWidth + spacePosX)
        /// * c + itemOffsetX and y = -(itemHeight + spacePosY) * r + itemOffsetY, so with the
        /// defaults row 1, column 2 lands at (211, -107).
        /// </summary>
        public int spacePosX = 10;
        public int spacePosY = 10;
        public int itemOffsetX = 3;
        public int itemOffsetY = -3;
        public int itemWidth = 94;
        public int itemHeight = 94;

        /// <summary>
        /// When not empty, used as a string.Format pattern with the cell's 1-based index as {0} to
        /// rename each created cell.
        /// </summary>
        public string NameFormat = "";

        /// <summary>
        /// Seconds a pointer must stay down before WaitTime raises a long touch.
        /// </summary>
        public float LongTouchTime = 1f;

        /// <summary>
        /// Enables the LateUpdate pass that pools and rebuilds rows after scrolling; that pass also
        /// requires slow creation mode.
        /// </summary>
        public bool recycleUnVisable = true;

        /// <summary>
        /// When set and a ScrollRect exists, SetContentSize also shrinks the scroll rect and
        /// viewport to fit content that needs no scrolling, and restores their Awake sizes when it
        /// does.
        /// </summary>
        public bool layoutView = false;
		/// <summary>
		/// Only read by horizontal layoutView sizing: 0 means the view is always fitted to the
		/// content, otherwise it is fitted only while mTotalNum does not exceed this value.
		/// </summary>
		public int maxColomn = 0; //表格最大列数

		/// <summary>
		/// When set, Awake stops Content from blocking raycasts so pointer events land on this
		/// component, which then finds the touched cell itself for click and long touch.
		/// </summary>
		public bool enableClick = false;

        /// <summary>
        /// When set, the ScrollRect is disabled for as long as a long touch lasts.
        /// </summary>
        public bool disableScroll = false;

        /// <summary>
        /// When set, every drag event during a long touch raises the long touch again on whichever
        /// cell is under the pointer.
        /// </summary>
        public bool enableScrollLongAction = false;

        public BindType bindType = BindType.eBindData;

        /// <summary>
        /// Live cells in creation order, which need not match index order; most lookups scan this
        /// list and match on GetIndex.
        /// </summary>
        private List<VELNOZOBaseItem> mItemList = new List<VELNOZOBaseItem>();
        /// <summary>
        /// Recycled cells, hidden by zero scale rather than deactivated, waiting for CreateItem to
        /// reuse them.
        /// </summary>
        private Stack<VELNOZOBaseItem> mItemPool = new Stack<VELNOZOBaseItem>();

        /// <summary>
        /// Index most recently handed out by AddGirds, counted from 1.
        /// </summary>
        private int mLastIndex = -1;
        private int mCurSelectedIdx = -1;
        //表格总数
        private int mTotalNum = 0;
        //表格行数
        private int mRow = 6;
        //表格列数
        private int mColumn = 5;
        //每帧创建的最大个数
        public int FrameNum = 2;
        //items 属性数据
        protected List<Dictionary<int, object>> mItemPropData = new List<Dictionary<int, object>>();
        //items 每个回收页面的属性
        protected Dictionary<int, object> mItemRecylePropData = new Dictionary<int, object>();
        /// <summary>
        /// Widget-mode delegate, called with a cell's 1-based index and the cell when the cell is
        /// created and on every widget refresh.
        /// </summary>
        private OnVELNOZOBaseItem_Bind_Delegate bindAction = null;

        //Content size
        private int mContentHight;

        /// <summary>
        /// Slow mode only: when set, the visibility pass neither pools off-screen rows nor
        /// refreshes cells that already exist, so it only creates and fills missing cells.
        /// </summary>
        public bool onlyFreshAdd = false;

        /// <summary>
        /// Set by OnScroll and ReplaceStoreItemData and consumed by LateUpdate, so any number of
        /// scroll events in one frame lead to a single visibility pass.
        /// </summary>
        protected bool NeedUpdateClip = false;
        protected bool m_isLongTouch = false;
        private int mXStepIndex;
        /// <summary>
        /// First and last row found visible by ClipVertical, -1 when none.
        /// </summary>
        private int TopBound = -1;
        private int BottomBound = -1;

        /// <summary>
        /// Handles of running coroutines so a new start can stop the previous one; LateUpdate,
        /// ClearStoreItemData and ClearItems instead stop every coroutine on the component at once.
        /// </summary>
        private Coroutine mCreatCoroutine = null;
        private Coroutine mDataCoroutine = null;
        private Coroutine mLongTouchCoroutine = null;

        /// <summary>
        /// Tells whether the row holding the 1-based index overlaps the viewport vertically. Row
        /// spans are measured down from the content top and shifted by the content's local y, then
        /// compared with the viewport span [0, height] by centre distance against the sum of half
        /// heights. Example: mColumn 5, index 7 gives row 2, span 104 to 198; with content y 50 it
        /// becomes 54 to 148, which overlaps a 200-high viewport, so true.
        /// </summary>
        public bool CheckInShow(int index)
        {
            if(mTotalNum <= 0 || mTotalNum < index)
            {
                return false;
            }
            int _curRow = Mathf.CeilToInt((float)index / (float)mColumn);
            bool bRet = false;
            float contentPositonY = mContentRectTransform.localPosition.y;
            Vector2 itemPosPair = Vector2.zero;
            itemPosPair.x = (_curRow -1) * (itemHeight + spacePosY);;
            itemPosPair.y = itemPosPair.x + itemHeight;
            itemPosPair.x = itemPosPair.x - contentPositonY;
            itemPosPair.y = itemPosPair.y - contentPositonY;
            float halflen= itemHeight/2f;
            float item_area_centerPos = (itemPosPair.x+halflen);
            Vector2 viewPortPosPair = Vector2.zero;
            viewPortPosPair.y = ViewPort.rect.height;

            float viewport_area_centerPos =(viewPortPosPair.y - viewPortPosPair.x)/2;
            if(Mathf.Abs(viewPortPosPair.x+viewport_area_centerPos - item_area_centerPos) <= halflen + viewport_area_centerPos)
            {
                bRet = true;
            }
            return bRet;
        }

        private UnityEngine.UI.ScrollRect mScrollRect;
        /// <summary>
        /// Set on pointer down and cleared on pointer up, so further presses before release do not
        /// restart the long-touch timer.
        /// </summary>
        private bool TouchDown = false;

        /// <summary>
        /// Viewport size cached in Awake; the jump methods and the visibility pass use these rather
        /// than the live rect, and a zero height turns the visibility pass off.
        /// </summary>
        private float mVisibleHeight = 0;
        private float mVisibleWidth = 0;

        /// <summary>
        /// Content's RectTransform, fetched in Awake; layout, jump and visibility code all
        /// dereference it, so Content must be assigned before Awake.
        /// </summary>
        private RectTransform mContentRectTransform;

        /// <summary>
        /// Stored callbacks; AddGirds attaches them to each cell when it is created, so setting
        /// them later does not reach cells that already exist.
        /// </summary>
        private OnPointer_VELNOZOBaseItem_Delegate onClickCallback = null;
        private OnPointer_VELNOZOBaseItem_Delegate onLongTouchClickCallback = null;
        private Dictionary<int, OnPointer_VELNOZOBaseItem_Delegate> onBtnActionList = null;//子按钮触发回调
        private OnPointer_VELNOZOBaseItem_Delegate onfreshAction = null;
        /// <summary>
        /// Called from AddGirds with the new cell's 1-based index before the cell is bound.
        /// </summary>
        private UnityAction<int> onCreateCallback = null;
        public CreatType CreatMode = CreatType.eCreatNomal;

        #region unity
        private int TestJumpIdx = 0;
        private void TestJump()
        {
            Jump(TestJumpIdx);
        }

        void Start()
        {
           
        }

        /// <summary>
        /// Caches the content rect, the ScrollRect's initial size for SetContentSize to restore,
        /// and the viewport size, and subscribes OnScroll to scroll changes. With enableClick a
        /// CanvasGroup on Content turns off raycast blocking, so the cells are not raycast targets
        /// and touches are handled by this component's pointer handlers.
        /// </summary>
        void Awake()
        {
			if (Content)
			{
				mContentRectTransform = Content.GetComponent<RectTransform>();
			}

			if (enableClick && Content)
			{
				CanvasGroup canvas = Content.GetComponent<CanvasGroup>();
				if(canvas == null)
					canvas= Content.AddComponent<CanvasGroup>();
				canvas.blocksRaycasts = false;
			}

			mScrollRect = GetComponent<ScrollRect>();

			if (mScrollRect)
            {
                Rect contentRect = mScrollRect.gameObject.GetComponent<RectTransform>().rect;
                m_scrollWidth = contentRect.width;
                m_scrollHeight = contentRect.height;

                mScrollRect.onValueChanged.AddListener(OnScroll);
            }

            if(ViewPort != null)
            {
                mVisibleHeight = ViewPort.rect.height;
                mVisibleWidth = ViewPort.rect.width;
			}

		}
        #endregion
        

        #region new version       
        /// <summary>
        /// Main rebuild entry: stores row and column counts and the total, then creates or trims
        /// cells. A num of 0 makes CreateGrids use row * col as the total; setContentZero also
        /// moves the content back to the origin.
        /// </summary>
        public void RefreshGridsWithNum(int num, int row, int col, bool setContentZero = false)
        {
            mRow = row;
            mColumn = col;
            mTotalNum = num;
            CreateGrids(setContentZero);
        }
        /// <summary>
        /// Pops a recycled cell or instantiates the prefab under Content and undoes RecycleItem's
        /// zero scale; AddGirds then sets index, parent and position.
        /// </summary>
        private VELNOZOBaseItem CreateItem()
        {
            VELNOZOBaseItem item = null;
            if (mItemPool.Count > 0)
            {
                item = mItemPool.Pop();
            }
            else
            {
                item = Instantiate<GameObject>(ClonePrefab, Content.transform).GetComponent<VELNOZOBaseItem>();
            }
            item.gameObject.SetActive(true);
            item.transform.localScale = Vector3.one;
            mItemList.Add(item);
            return item;
        }

        /// <summary>
        /// Moves the cell from under Content to this object before pooling it, so pooled cells are
        /// not children of Content; null is ignored.
        /// </summary>
        protected void DeleteItem(VELNOZOBaseItem item)
        {
            if(item == null)
            {
                return;
            }
            item.transform.SetParent(this.transform);
            RecycleItem(item);
        }

        private void CreateGrids(bool setContentZero = false)
        {
            if (mTotalNum == 0)
            {
                mTotalNum = mRow * mColumn;
            }

            // Zeroing the velocity stops any inertial scroll before the content size changes.
            if (mScrollRect)
            {
                mScrollRect.velocity = Vector2.zero;
            }
            // In slow mode this only starts a coroutine, so the content size set next uses the
            // requested row count before all cells exist.
            CreateItemsByType(mTotalNum, mRow, mColumn);
            SetContentSize(mRow, mColumn);
            if (setContentZero)
            {
                SetContentLocalPos(0,0);
            }
        }

        protected void CreateItemsByType(int tNum, int _row, int _column)
        {
            if (IsNomalCreatMode())
            {
                CreatGridsByNomal(tNum, _row, _column);
            }
            else if (IsSlowCreatMode())
            {
                // A creation coroutine already running is stopped first, so only the latest
                // request runs to its end.
                if(mCreatCoroutine != null)
                {
                    StopCoroutine(mCreatCoroutine);
                }
                mCreatCoroutine = StartCoroutine(CreateItemsBySlow(tNum, _row, _column));
            }
        }

        /// <summary>
        /// Slow-mode rebuild, run as a coroutine. It syncs the data store size and rebinds cells in
        /// widget mode; if more cells are live than rows * columns, it pools cells from the end of
        /// mItemList until tNum remain, with 100000 passes as the cap. Missing cells up to rows *
        /// columns are then added a few per frame. Example: rows 3, columns 5, tNum 12 and 20 live
        /// cells: 8 are pooled, then IE_AddExpandCount(3) runs.
        /// </summary>
        protected IEnumerator CreateItemsBySlow(int tNum, int _row, int _column)
        {
            mTotalNum = tNum;
            mRow = _row;
            mColumn = _column;
            HandlePropCapacity();
            if (IsBindWidget())
            {
                RefreshAllItem();
            }

            if (mItemList.Count > _column * _row)
            {
                int idx = mItemList.Count - 1;
                int guard = 0;
                while (idx >= tNum && idx >= 0)
                {
                    DeleteItem(mItemList[idx]);
                    ++guard;
                    if (guard  >= 100000)
                    {
                        break;
                    }
                    idx = mItemList.Count - 1;
                }
                SetContentSize(_row, _column);
            }

            if (mItemList.Count < _column * _row)
            {
                yield return IE_AddExpandCount(_column * _row - mItemList.Count);
            }

            mCreatCoroutine = null;
        }


		/// <summary>
		/// In slow data mode, pads mItemPropData with empty dictionaries or drops entries from the
		/// end so it holds exactly mTotalNum entries; kept entries keep their data. Example: 8
		/// entries and mTotalNum 5 removes entries 7, 6 and 5.
		/// </summary>
		protected void HandlePropCapacity()
        {
            if (!IsSlowCreatMode() || IsBindWidget())
            {
                return;
            }
            int dataCount = mItemPropData.Count;
            if(dataCount < mTotalNum)
            {
                for (int i = dataCount; i < mTotalNum;  ++i)
                {
                    mItemPropData.Add(new Dictionary<int, object>());
                }
            }
            else if(dataCount > mTotalNum)
            {
                for (int i = dataCount - 1; i >= mTotalNum;  --i)
                {
                    mItemPropData.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Scroll rect size read in Awake and restored by SetContentSize; m_changeRect records that
        /// the rect was last resized to fit the content, so the restore runs once per change.
        /// </summary>
        protected float m_scrollHeight = 0.0f;
        protected float m_scrollWidth = 0.0f;
        protected bool m_changeRect = false;

        /// <summary>
        /// Visibility pass for slow mode. Each row's top y from GetItemYPositon is compared with
        /// the content's scroll y: a row is off-screen when its bottom is above the viewport top
        /// (prefab height minus row y below scroll y) or its top is below the viewport bottom.
        /// Off-screen rows are pooled first, then each on-screen row gets missing cells created and
        /// all its cells filled from mItemPropData. Example with defaults and prefab height 94: row
        /// 2 has y -211, so it is pooled once scroll y passes 305.
        /// </summary>
        protected void HandleItemsByVisable()
        {
            //滚动时判断并隐藏item
			if (!recycleUnVisable || mVisibleHeight == 0 || !IsSlowCreatMode() || mRow == 0 || mContentRectTransform == null)
                return;

            Vector2 cPos = mContentRectTransform.anchoredPosition;
			float cHeight = mContentRectTransform.rect.height;
            float vHeight = cPos.y + 0 ;
			float iHeight = ClonePrefab.GetComponent<RectTransform>().rect.height;

            if (!onlyFreshAdd)
            {
                for (int i = 0; i < mRow; i++)
                {
                    float itemHeight = GetItemYPositon(i);
                    if (iHeight - itemHeight < vHeight || -(cPos.y + itemHeight) > mVisibleHeight)
                    {
                        for (int j = 0; j < mColumn; j++)
                        {
                            VELNOZOBaseItem item = GetItem(i, j);
                            if (item != null)
                            {
                                DeleteItem(item);
                            }
                        }
                    }
                }
            }

            for (int i = 0; i < mRow; i++)
            {
                float itemHeight = GetItemYPositon(i);
                if (iHeight - itemHeight >= vHeight && -(cPos.y + itemHeight) <= mVisibleHeight)
                {
                    // GetNeedCreateItemsNum keeps a partial last row from creating cells past
                    // mTotalNum.
                    int _num = GetNeedCreateItemsNum(i);
                    for (int j = 0; j < _num; j++)
                    {
                        VELNOZOBaseItem item = GetItem(i, j);
                        if(item == null)
                        {
                            item = AddGirds(i,j);
                        }
                        else
                        {
                            if (onlyFreshAdd)
                                continue;
                        }
                        // RefreshItemByData also pools a cell whose index lies past mTotalNum.
                        RefreshItemByData(item);
                    }
                }
            }
    }

        /// <summary>
        /// Converts a 0-based cell number to row and column, e.g. mColumn 5 and idx 7 give row 1,
        /// column 2, which AddGirds turns into index 8.
        /// </summary>
        private VELNOZOBaseItem AddGirds(int idx)
        {
            int currow = idx / mColumn;
            int curcolumn = idx % mColumn;
            return AddGirds(currow, curcolumn);
        }

        /// <summary>
        /// Builds one cell at the given row and column: assigns the 1-based index row * mColumn +
        /// column + 1, optionally renames it and places it with the layout formula. It then calls
        /// onCreateCallback, attaches click, long-touch, recycle-data and refresh hooks, calls
        /// bindAction and last wires child-button actions; both delegates already see the index
        /// set.
        /// </summary>
        private VELNOZOBaseItem AddGirds(int currow, int curcolumn)
        {
            VELNOZOBaseItem item = CreateItem();

            mLastIndex = currow * mColumn + (curcolumn + 1);
            item.SetIndex(mLastIndex);
			if (!string.IsNullOrEmpty(NameFormat))
			{
				item.name = string.Format(NameFormat, mLastIndex);
			}

            Vector3 vec = new Vector3((itemWidth + spacePosX) * curcolumn + itemOffsetX, -(spacePosY + itemHeight) * currow + itemOffsetY, 0);
            // Passing false keeps the cell's local transform values, so the local position set
            // next is in Content space.
            item.transform.SetParent(Content.transform, false);
            item.transform.localPosition = vec;
            if (onCreateCallback != null)
            {
                onCreateCallback(mLastIndex);
            }
            if (onClickCallback != null)
            {
                item.SetClickEvent(onClickCallback);
            }
            if (onLongTouchClickCallback != null)
            {
                item.SetLongTouchEvent(onLongTouchClickCallback);
            }
            if (mItemRecylePropData.Count > 0)
            {
                item.SetItemClearListData(mItemRecylePropData);
            }
            if (onfreshAction != null)
            {
                item.SetFreshEvent(onfreshAction);
            }
            if (bindAction != null)
            {
                bindAction(item.GetIndex(), item);
            }
            if(onBtnActionList != null)
            {
                foreach (var kvpair in onBtnActionList)
                {
                    int key = kvpair.Key;
                    OnPointer_VELNOZOBaseItem_Delegate action = kvpair.Value;
                    
                    // action is declared inside the loop, so each closure captures its own
                    // delegate along with this cell.
                    item.SetChildButtonClick(key, delegate { InvokeItemAction(item, action); }, true, 100);
                }
            }

            return item;
        }

        /// <summary>
        /// Passes the cell's ID, index, GUID and attach value to the child-button delegate; a null
        /// delegate is ignored.
        /// </summary>
        private void InvokeItemAction(VELNOZOBaseItem item, OnPointer_VELNOZOBaseItem_Delegate action)
        {
            if(action != null)
            {
                action(item.GetID(), item.GetIndex(), item.GetGUID(), item.GetAttach());
            }
        }

        /// <summary>
        /// Normal-mode growth: sets mTotalNum to live cells plus count, recomputes rows by ceiling
        /// division, creates cells for 0-based numbers from the current live count upward and
        /// resizes the content. It does not check for existing indices, so it expects the live
        /// cells to hold numbers 0 to the old count minus 1. Example: 12 live cells, count 3,
        /// mColumn 5 gives mTotalNum 15, mRow 3 and new indices 13 to 15.
        /// </summary>
        private void AddExpandCount(int count)
        {
            int oldNum = mItemList.Count;
            mTotalNum = oldNum + count;
            mRow = Mathf.CeilToInt((float)mTotalNum / (float)mColumn);
            for (int i = oldNum; i < mTotalNum; ++i)
            {
                AddGirds(i);
            }
            SetContentSize(mRow, mColumn);
        }

        /// <summary>
        /// Normal-mode rebuild. Extra cells are pooled from the end of mItemList, without
        /// reparenting, until tNum remain, after which the total is set to rows * columns; missing
        /// cells are appended through AddExpandCount, which recomputes rows from the column count.
        /// Widget mode rebinds the existing cells first.
        /// </summary>
        private void CreatGridsByNomal(int tNum, int _row, int _column)
        {
            if (IsBindWidget())
            {
                RefreshAllItem();
            }
            if (mItemList.Count > tNum)
            {
                int idx = mItemList.Count - 1;
                int guard = 0;
                while (idx >= tNum && idx >= 0)
                {
                    RecycleItem(idx);
                    ++guard;
                    if (guard >= 100000)
                    {
                        break;
                    }
                    idx = mItemList.Count - 1;
                }
                SetContentSize(_row, _column);
                mRow = _row;
                mColumn = _column;
                mTotalNum = _column * _row;
            }
            if (mItemList.Count < tNum)
            {
                mColumn = _column;
                AddExpandCount(tNum - mItemList.Count);
            }
        }

        /// <summary>
        /// Row/column lookup through the 0-based number row * mColumn + column.
        /// </summary>
        protected VELNOZOBaseItem GetItem(int _row, int _column)
        {
            return GetItem(_row * mColumn + _column);
        }

        /// <summary>
        /// Linear scan for the live cell with 1-based index index + 1; null when that cell is not
        /// live, for example after the visibility pass pooled it.
        /// </summary>
        protected VELNOZOBaseItem GetItem(int index)
        {
			for (int i = 0; i < mItemList.Count; ++i)
			{
				VELNOZOBaseItem go = mItemList[i];
				if (go != null && go.GetIndex() == index + 1)
				{
					return go;
				}
			}
			return null;
        }

        /// <summary>
        /// Cells to create in a row: the first row takes the smaller of mTotalNum and mColumn, the
        /// last row takes the remainder, others a full mColumn. Example: mTotalNum 12, mColumn 5,
        /// mRow 3 gives 5, 5 and 2.
        /// </summary>
        protected int GetNeedCreateItemsNum(int _row)
        {
            if (_row == 0)
            {
                if (mTotalNum <= mColumn)
                {
                    return mTotalNum;
                }
                else
                {
                    return mColumn;
                }
            }
            else if(_row + 1 == mRow)
            {
                return mTotalNum - _row * mColumn;
            }
            else
            {
                return mColumn;
            }
        }

        /// <summary>
        /// Like AddExpandCount, but only creates cells for indices that have no live cell, leaves
        /// mTotalNum as it is, and yields at the end of a frame after every FrameNum cells. A
        /// FrameNum of 1 or less yields after each cell.
        /// </summary>
        private IEnumerator IE_AddExpandCount(int count)
        {
            int curFrameNum = 0;
            if (IsSlowCreatMode())
            {
                int oldNum = mItemList.Count;
                int newNum = oldNum + count;
                mRow = Mathf.CeilToInt((float)newNum / (float)mColumn);
                for (int i = 0; i < newNum; ++i)
                {
                    if (GetItem(i) != null)
                    {
                        continue;
                    }
                    AddGirds(i);
                    if (++curFrameNum >= FrameNum)
                    {
                        curFrameNum = 0;
                        yield return Yielders.EndOfFrame;
                    }
                }
                SetContentSize(mRow, mColumn);
            }
        }

        #endregion

        /// <summary>
        /// Pushes the cell on the pool, hides it by zero scale while it stays active, drops it from
        /// the live list and clears its data through Recyle and ClearItemListData; null is ignored.
        /// </summary>
        private void RecycleItem(VELNOZOBaseItem item)
        {
            if(item == null)
            {
                return;
            }
            mItemPool.Push(item);
            item.transform.localScale = Vector3.zero;
            if(mItemList.Contains(item))
            {
                mItemList.Remove(item);
            }
			item.Recyle();
            item.ClearItemListData();
        }

        /// <summary>
        /// Pools by position in mItemList, not by cell index; positions past the end are ignored.
        /// </summary>
        private void RecycleItem(int index)
        {
            if (mItemList.Count <= index)
                return;
            VELNOZOBaseItem item = mItemList[index];
            RecycleItem(item);
        }

        /// <summary>
        /// Returns a row's top y, the same y AddGirds uses; the parameter hides the mRow field.
        /// Example: row 2 with defaults gives -211.
        /// </summary>
        protected float GetItemYPositon(int mRow)
        {
            return -(spacePosY + itemHeight) * mRow + itemOffsetY;
        }

		/// <summary>
		/// Without layoutView the content gets rows * (itemHeight + spacePosY) - itemOffsetY in
		/// height and columns * (itemWidth + spacePosX) + itemOffsetX in width, e.g. 523 by 315 for
		/// 3 rows of 5 with defaults. With layoutView the item count decides: an empty grid zeroes
		/// scroll rect, viewport and content; otherwise the content fits the filled rows and
		/// columns, and the scroll rect and viewport shrink to it when no scrolling is needed or
		/// return to their saved sizes when it is.
		/// </summary>
		private void SetContentSize(int _row, int _column)
		{
            float height = _row * (itemHeight + spacePosY) - itemOffsetY;
			float width = _column * (itemWidth + spacePosX) + itemOffsetX;

			if (mScrollRect != null && layoutView == true)
			{
				if (mTotalNum == 0)
				{
					mScrollRect.GetComponent<RectTransform>().sizeDelta = Vector2.zero;
					ViewPort.GetComponent<RectTransform>().sizeDelta = Vector2.zero;
					mContentRectTransform.sizeDelta = Vector2.zero;
					m_changeRect = true;
				}
				else
				{
					// needx means the content exceeds the view: vertically when there is more than
					// one row of items, horizontally only when maxColomn is set and exceeded.
					bool needx = true;
					bool isHorizontal = mScrollRect.horizontal;
					if (isHorizontal == true)
					{
						if (maxColomn == 0)
						{
							needx = false;
						}
						else
						{
							needx = mTotalNum > maxColomn;
						}
					}
					else
					{
						needx = mTotalNum > _column;
					}
					int matrixRow = 0, matrixCol = 0;
					if (!isHorizontal)
					{
						matrixRow = Mathf.CeilToInt(((float)mTotalNum / (float)mColumn));
						matrixRow = matrixRow > 0 ? matrixRow : 1;
						matrixCol = (mTotalNum > mColumn ? mColumn : mTotalNum);
					}
					else
					{
						matrixCol = Mathf.CeilToInt(((float)mTotalNum / (float)mRow));
						matrixCol = matrixCol > 0 ? matrixCol : 1;
						matrixRow = (mTotalNum > mRow ? mRow : mTotalNum);
					}
					// Inward offsets (positive x, negative y) are doubled, giving the margin at
					// both edges, and the spacing after the last row and column is dropped.
					// Example: vertical, 3 items, 5 columns gives 1 row by 3 columns, width 3 *
					// 104 - 10 + 6 = 308 and height 104 - 10 + 6 = 100, and the view shrinks to
					// 308 by 100.
					var offsetX = itemOffsetX > 0 ? 2 * itemOffsetX : itemOffsetX;
					var offsetY = itemOffsetY < 0 ? 2 * itemOffsetY : itemOffsetY;

					width = matrixCol * (itemWidth + spacePosX) - spacePosX + offsetX;
					height = matrixRow * (itemHeight + spacePosY) - spacePosY - offsetY;

					if (needx == false)
					{
						mScrollRect.GetComponent<RectTransform>().sizeDelta = new Vector2(width, height);
						ViewPort.GetComponent<RectTransform>().sizeDelta = new Vector2(width, height);
						m_changeRect = true;
					}
					else if (m_changeRect == true)
					{
						mScrollRect.GetComponent<RectTransform>().sizeDelta = new Vector2(m_scrollWidth, m_scrollHeight);
						ViewPort.GetComponent<RectTransform>().sizeDelta = new Vector2(mVisibleWidth, mVisibleHeight);
						m_changeRect = false;
					}
					mContentRectTransform.sizeDelta = new Vector2(width, height);
				}
			}
			else
			{
				mContentRectTransform.sizeDelta = new Vector2(width, height);
			}
		}

        /// <summary>
        /// Height-only variant computed from mRow; keeps the current width.
        /// </summary>
        private void SetContentSize()
        {
            mContentHight = mRow * (itemHeight + spacePosY) - itemOffsetY;
            mContentRectTransform.sizeDelta = new Vector2(mContentRectTransform.sizeDelta.x, mContentHight);
        }


        /// <summary>
        /// Zeroes scroll velocity first so inertia does not carry the content away from the new
        /// position.
        /// </summary>
        private void SetContentLocalPos(int x, int y)
        {
			if (mScrollRect != null)
            {
                mScrollRect.velocity = Vector2.zero;
            }
            mContentRectTransform.localPosition = new Vector3(x, y, 0);
        }
        
        /// <summary>
        /// Scrolls vertically so the row holding the 1-based jumpIndex starts at the top, clamped
        /// to [0, content height - viewport height]; an index past mTotalNum or an empty grid does
        /// nothing. Example: mColumn 5, jumpIndex 12 gives row 3 and y 208; with content 315 and
        /// viewport 200 it is clamped to 115.
        /// </summary>
        public void JumpToLockX(int jumpIndex)
        {
            if (mTotalNum <= 0 || mTotalNum < jumpIndex)
            {
                return;
            }
            int _curRow = Mathf.CeilToInt((float)jumpIndex / (float)mColumn);
            float viewportHeight = mVisibleHeight;
            float contentHeight = mContentRectTransform.sizeDelta.y;
            Vector3 SV_pos = mContentRectTransform.localPosition;

            float y = (_curRow - 1) * (itemHeight + spacePosY);
            y = y <= 0 ? 0 : y;

            float _MaxY = contentHeight - viewportHeight;
            _MaxY = _MaxY < 0 ? 0 : _MaxY;
            y = y >= _MaxY ? _MaxY : y;
            
            SV_pos.y =  y;
            mContentRectTransform.localPosition = SV_pos;
        }


        
        /// <summary>
        /// Horizontal counterpart of JumpToLockX: works out the column from mColumn and moves the
        /// content left by a negative x. Despite the names, the locals hold widths.
        /// </summary>
        public void JumpToLockY(int jumpIndex)
        {
            if (mTotalNum <= 0 || mTotalNum < jumpIndex)
            {
                return;
            }
            // Example: mColumn 5, jumpIndex 7 gives column 2 and an offset of 104 before clamping.
            int _curColumn = (jumpIndex - 1) % mColumn + 1;
            float viewportHeight = mVisibleWidth;
            float contentHeight = mContentRectTransform.sizeDelta.x;
            Vector3 SV_pos = mContentRectTransform.localPosition;

            float y = (_curColumn - 1) * (itemWidth + spacePosX);
            y = y <= 0 ? 0 : y;

            float _MaxY = contentHeight - viewportHeight;
            _MaxY = _MaxY < 0 ? 0 : _MaxY;
            y = y >= _MaxY ? _MaxY : y;
            
            SV_pos.x = -y;
            mContentRectTransform.localPosition = SV_pos;
        }


        /// <summary>
        /// Picks the axis from the ScrollRect: vertical views jump by row, all others by column;
        /// without a ScrollRect nothing happens.
        /// </summary>
        public void Jump(int index)
        {
            if(mScrollRect == null)
            {
                return;
            }
            
            if(mScrollRect.vertical)
            {
                JumpToLockX(index);
            }
            else
            {
                JumpToLockY(index);
            }
        }

        /// <summary>
        /// Moves the content to (x, y), then sets its height from mRow.
        /// </summary>
        public void Autolayout(int x, int y)
        {
            SetContentLocalPos(x, y);
            SetContentSize();

        }
        #region update
        void LateUpdate()
        {
            // Runs at most once per frame, after all scroll events of that frame.
            if (NeedUpdateClip && recycleUnVisable)
            {
                NeedUpdateClip = false;
                // This ends every coroutine on the component, including slow creation, data
                // filling and the long-touch timer, before the visibility pass runs.
                StopAllCoroutines();
                HandleItemsByVisable();
                
            }
        }

        /// <summary>
        /// Hides or shows whole rows by scale instead of pooling them, taking row i's first cell at
        /// list position i * mColumn, so it relies on mItemList being in grid order. A row is
        /// hidden when its bottom is above the viewport top or its top is below the viewport
        /// bottom; TopBound and BottomBound record the first and last visible row.
        /// </summary>
        void ClipVertical()
        {
            Vector2 cPos = mContentRectTransform.anchoredPosition;
			float cHeight = mContentRectTransform.rect.height;
            float vHeight = ViewPort.rect.height;
            float vPos = cPos.y;
            TopBound = -1;
            BottomBound = -1;
            for (int i = 0; i < mRow; i++)
            {
                int index = i * mColumn;
                if (index < mItemList.Count)
                {
                    VELNOZOBaseItem item = mItemList[index];
                    RectTransform rt = item.GetComponent<RectTransform>();
                    Vector2 iPos = rt.anchoredPosition;
                    if (-(iPos.y - rt.rect.height) < vPos || -(cPos.y + iPos.y) > vHeight)
                    {
                        item.transform.localScale = Vector3.zero;
                        for (int j = 1; j < mColumn; j++)
                        {
                            if (index + j < mItemList.Count)
                            {
                                mItemList[index + j].transform.localScale = Vector3.zero;
                            }
                        }
                    }
                    else
                    {
                        if (i > TopBound && TopBound < 0)
                        {
                            TopBound = i;
                        }
                        if (i > BottomBound)
                        {
                            BottomBound = i;
                        }
                        item.transform.localScale = Vector3.one;
                        for (int j = 1; j < mColumn; j++)
                        {
                            if (index + j < mItemList.Count)
                            {
                                mItemList[index + j].transform.localScale = Vector3.one;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Only raises the flag; the work happens in LateUpdate.
        /// </summary>
        public void OnScroll(Vector2 position)
        {
            NeedUpdateClip = true;
        }

        #region 
        /// <summary>
        /// Returns the live list itself, so changes by the caller change the grid's list.
        /// </summary>
        public List<VELNOZOBaseItem> GetAllGrid()
        {
            return mItemList;
        }

        /// <summary>
        /// Same lookup as GetItem, by 0-based index.
        /// </summary>
        public VELNOZOBaseItem GetGridByIndex(int index)
        {
            for (int i = 0; i < mItemList.Count; ++i)
            {
                if (mItemList[i].GetIndex() == index + 1)
                {
                    return mItemList[i];
                }
            }
            return null;
        }

        /// <summary>
        /// First live cell whose GetID matches, or null.
        /// </summary>
        public VELNOZOBaseItem GetGridByItemID(int itemID)
        {
            foreach(VELNOZOBaseItem item in mItemList)
            {
                if(item.GetID() == itemID)
                {
                    return item;
                }
            }
            return null;
        }
        #endregion

        /// <summary>
        /// Stores one key/value for the 0-based idx and pushes it to the live cell. In slow mode
        /// the value goes into mItemPropData and RefreshItemByKey reads it back; in normal mode
        /// nothing is stored, so only a live cell receives it.
        /// </summary>
        public void RefreshItemByIdx(int idx, int key, object val)
        {
            SetKeyValue(idx, key, val);
            VELNOZOBaseItem item = GetGridByIndex(idx);
            if (item != null )
            {
                if(IsSlowCreatMode())
                {
                    RefreshItemByKey(item, key);
                }
                else if(IsNomalCreatMode())
                {
                    item.SetItemData(key, val);
                }
            }
        }

        /// <summary>
        /// Replaces the whole stored dictionary for idx and reapplies it to the live cell; data
        /// mode only.
        /// </summary>
        public void RefreshItemPropByIdx(int idx, DataProp prop)
        {
            if(!LogErrBindDataType())
            {
                return;
            }
            SetItemProp(idx, prop);
            VELNOZOBaseItem item = GetGridByIndex(idx);
            if(item != null)
            {
                RefreshItemByData(item);
            }
        }

        /// <summary>
        /// Clears and refills the existing dictionary in place, so the same dictionary object stays
        /// in the store; an idx past the store is ignored.
        /// </summary>
        private void SetItemProp(int idx, DataProp propData)
        {
            if(!LogErrBindDataType())
            {
                return;
            }
            if (!IsSlowCreatMode())
            {
                return;
            }
            if (mItemPropData.Count > idx)
            {
                Dictionary<int, object> _prop = mItemPropData[idx];
                _prop.Clear();
                foreach (var pair in propData)
                {
                    _prop.Add(pair.Key, pair.Value);
                }
            }
        }

        /// <summary>
        /// Overwrites one key for the 0-based idx in slow mode; an idx outside the store does
        /// nothing.
        /// </summary>
        private void SetKeyValue(int idx, int key, object val)
        {
            if(!IsSlowCreatMode())
            {
                return;
            }
            if (mItemPropData.Count > idx && idx >= 0)
            {
                object _oval;
                if (mItemPropData[idx].TryGetValue(key, out _oval))
                {
                    mItemPropData[idx].Remove(key);
                }
                mItemPropData[idx].Add(key, val);
            }
        }

        private void SetKeyValue(VELNOZOBaseItem go, int key, object val)
        {
            int idx = go.GetIndex();
            SetKeyValue(idx, key, val);
        }

        /// <summary>
        /// Linear search by GUID; first match or null.
        /// </summary>
        private VELNOZOBaseItem GetGridByGUID(long series)
        { 
            if(mItemList.Count == 0)
            {
                return null;
            }
            for(int i = 0; i < mItemList.Count; ++i)
            {
                if(mItemList[i].GetGUID() == series)
                {
                    return mItemList[i];
                }
            }
            return null;
        }
        #region  interface 2 lua
        /// <summary>
        /// Fills live cells from a Lua array of tables: element i + 1 goes to mItemList[i] by list
        /// position, not by cell index. Each element read is popped and the array is popped at the
        /// end, keeping the Lua stack balanced; a non-table element is logged and skipped. When the
        /// array is longer than the live list, an error is logged and the rest is ignored, and the
        /// using block disposes the table reference.
        /// </summary>
        public void SetLuaTable(LuaInterface.LuaTable inputDataTable)
        {
            LuaInterface.LuaState state = inputDataTable.GetLuaState();
            using (inputDataTable)
            {
                int count = inputDataTable.Length;

                inputDataTable.Push(); // 入栈压入数组表
                int itemCount = mItemList.Count;
                for (int i = 0; i < count; i++)
                {
                    if (i >= itemCount)
                    {
                        UnityEngine.Debug.LogErrorFormat("InitItemDataTableArray gridList index overflow {0} {1}", i, mItemList.Count);
                        break;
                    }
                    state.LuaRawGetI(-1, i + 1); // 获取数组中第i个元素 必须索引从1开始
                    if (state.LuaType(-1) == LuaInterface.LuaTypes.LUA_TTABLE)
                    {
                        LuaInterface.LuaStateUtils.ParseLuaTableOnStackTop(state, mItemList[i].ParseLuaTableKeyValue, null); // 解析table
                    }
                    else
                    {
                        UnityEngine.Debug.LogErrorFormat("InitItemDataTableArray stack top expected table got {0}", state.LuaType(-1));
                    }
                    state.LuaPop(1);
                }
                state.LuaPop(1);
            }
        }

        /// <summary>
        /// index is a position in mItemList; an out-of-range value makes the list indexer throw.
        /// </summary>
        public void SetChildLuaTable(int index, LuaInterface.LuaTable table)
        {
            mItemList[index].SetLuaTable(table);
        }

        /// <summary>
        /// Rebinds or refills every live cell according to bindType.
        /// </summary>
        public void RefreshAllItem()
        {
            for(int i = 0; i < mItemList.Count; ++i)
            {
                RefreshItem(mItemList[i]);
            }
        }
        #endregion
        //设置子按钮回调
        public void SetChildButtonClickAction(int btnIdx, OnPointer_VELNOZOBaseItem_Delegate action)
        {
            // Replaces any action already set for btnIdx; AddGirds wires these only to cells
            // created afterwards.
            if(onBtnActionList == null)
            {
                onBtnActionList = new Dictionary<int, OnPointer_VELNOZOBaseItem_Delegate>();
            }
            OnPointer_VELNOZOBaseItem_Delegate _action = null;
            if(onBtnActionList.TryGetValue(btnIdx, out _action))
            {
                onBtnActionList.Remove(btnIdx);
            }

            onBtnActionList.Add(btnIdx, action);
        }

        

        #region csharp interface
        /// <summary>
        /// Data mode: converts the cell's 1-based index to 0-based; a cell past mTotalNum is
        /// pooled, otherwise its stored dictionary, if present, is applied. Example: mTotalNum 12
        /// and a cell with index 13 gives 12, so it is pooled.
        /// </summary>
        protected void RefreshItemByData(VELNOZOBaseItem item)
        {
            if (IsBindWidget() || item == null)
            {
                return;
            }
            int idx = item.GetIndex();
            idx--;
            if(idx >= mTotalNum)
            {
                DeleteItem(item);
                return;
            }
            if (idx >= 0 && idx < mItemPropData.Count)
            {
                item.SetItemListData(mItemPropData[idx]);
            }
        }

        /// <summary>
        /// Widget mode only: reruns the bind delegate on the cell.
        /// </summary>
        public void RefreshItemByWidget(VELNOZOBaseItem item)
        {
            if(!IsBindWidget() || item == null)
            {
                return;
            }
            if (bindAction != null)
            {
                bindAction(item.GetIndex(), item);
            }
            
        }

        /// <summary>
        /// Routes to the widget or data refresh according to bindType.
        /// </summary>
        public void RefreshItem(VELNOZOBaseItem item)
        {
            if(IsBindWidget())
            {
                RefreshItemByWidget(item);
                return;
            }
            RefreshItemByData(item);
        }
        

        //更新单个Item
        public void RefreshItemByKeyValue(int index, int key, object val)
        {
            // index is 0-based. Slow mode stores the value first, only within the store's range,
            // then sends it to the live cell; normal mode only sends it to a live cell.
            if (IsSlowCreatMode())
            {
                if (mItemPropData.Count > index && index >= 0)
                {
					Dictionary<int, object> _prop = mItemPropData[index];

					if (_prop.ContainsKey(key))
					{
						_prop.Remove(key);
					}

                    _prop.Add(key, val);

					VELNOZOBaseItem item = GetItem(index);
					if (item != null)
					{
						item.SetItemData(key, val);
					}
				}
            }
            else if(IsNomalCreatMode())
            {
                VELNOZOBaseItem go = GetItem(index);
                if(go != null)
                {
                    go.SetItemData(key, val);
                }
            }
        }

        /// <summary>
        /// Slow mode: re-sends one stored key to the cell, or pools the cell when its index is past
        /// mTotalNum; a key missing from the store sends nothing.
        /// </summary>
        protected void RefreshItemByKey(VELNOZOBaseItem item, int key)
        {
            if(!IsSlowCreatMode())
            {
                return;
            }
            if (item == null)
            {
                return;
            }
            int idx = item.GetIndex();
			idx--;
			if (idx >= mTotalNum)
			{
				DeleteItem(item);
				return;
			}
			if (idx >= 0 && idx < mItemPropData.Count)
            {
                Dictionary<int, object> dict = mItemPropData[idx];
                object val;
                if(dict != null && dict.TryGetValue(key, out val))
                {
                    item.SetItemData(key, val);
                }
            }
        }

        /// <summary>
        /// Data-mode bulk load. Slow mode copies the array into the store and restarts the fill
        /// coroutine, which updates live cells over frames. Normal mode applies entry i to the cell
        /// with 0-based number i, creating missing cells, but leaves mTotalNum, the row count and
        /// the content size unchanged.
        /// </summary>
        public void InitItemArray(DataProp[] propArray)
        {
            if (!LogErrBindDataType())
            {
                return;
            }
            if (IsSlowCreatMode())
            {
                StoreItemData(propArray);
                if(mDataCoroutine != null)
                {
                    StopCoroutine(mDataCoroutine);
                }
                mDataCoroutine = StartCoroutine(IE_InitItemArray());
            }
            else if(IsNomalCreatMode())
            {
                for (int i = 0; i < propArray.Length; ++i)
                {
                    VELNOZOBaseItem item =  GetItem(i);
                    if(item == null)
                    {
                        item = AddGirds(i);
                    }
                    if(item != null)
                    {
                        item.SetItemListData(propArray[i]);
                    }
                }
            }
            
        }

        /// <summary>
        /// Replaces both delegates; they reach only cells that AddGirds creates afterwards.
        /// </summary>
        public void AddItemCallback(UnityAction<int> createAcion,  OnPointer_VELNOZOBaseItem_Delegate freshAction)
        {
            onCreateCallback = createAcion;
            onfreshAction = freshAction;
        }

        /// <summary>
        /// Same as ReplaceItemArray: overwrites stored entries from startIdx on, growing the store
        /// as needed; slow mode only, other modes log an error.
        /// </summary>
        public void AddItemArray(int startIdx, DataProp[] propArray)
        {
            if(!LogErrBindDataType())
            {
                return;
            }
            if (IsSlowCreatMode())
            {
                ReplaceStoreItemData(startIdx, propArray);
            }
            else 
            {
                Debug.LogErrorFormat("un support {0}", (int)CreatMode);
            }
        }

        public void ReplaceItemArray(int startIdx, DataProp[] propArray)
        {
            if(!LogErrBindDataType())
            {
                return;
            }
            if (IsSlowCreatMode())
            {
                ReplaceStoreItemData(startIdx, propArray);
            }
            else
            {
                Debug.LogErrorFormat("un support {0}", (int)CreatMode);
            }
        }

        /// <summary>
        /// After one Yielders.EndOfFrame yield, applies stored data to live cells for numbers 0 to
        /// mTotalNum - 1, yielding after every FrameNum cells found; numbers with no live cell are
        /// skipped and do not count.
        /// </summary>
        IEnumerator IE_InitItemArray()
        {
            if (!IsSlowCreatMode())
            {
                yield break;
            }
            yield return Yielders.EndOfFrame;
            int curFrameNum = 0;
            for (int i = 0; i < mTotalNum; ++i)
            {
                VELNOZOBaseItem item = GetItem(i);
                if (item != null)
                {
                    RefreshItemByData(item);
                    if (++curFrameNum >= FrameNum)
                    {
                        curFrameNum = 0;
                        yield return Yielders.EndOfFrame;
                    }
                }
            }

            mDataCoroutine = null;
        }

        /// <summary>
        /// Rebuilds the store from propData: the list is cleared, then each entry is copied key by
        /// key into a new dictionary, so no caller-held dictionary is shared with the store.
        /// </summary>
        protected void StoreItemData(DataProp[] propData)
        {
            if (!LogErrBindDataType())
            {
                return;
            }
            if (!IsSlowCreatMode())
            {
                return;
            }
            if(mItemPropData == null)
            {
                mItemPropData = new List<Dictionary<int, object>>();
            }
            mItemPropData.Clear();
            int oldPropDataNum = mItemPropData.Count;
            int newPropDataNum = propData.Length;
            for (int i = 0; i < propData.Length; ++i)
            {
                Dictionary<int, object> item = null;
                if (mItemPropData.Count > i)
                {
                    item = mItemPropData[i];
                    item.Clear();
                }
                else
                {
                    item = new Dictionary<int, object>();
                    mItemPropData.Add(item);
                }

                foreach (var pair in propData[i])
                {
                    item.Add(pair.Key, pair.Value);
                }
            }
            if (oldPropDataNum > newPropDataNum)
            {
                mItemPropData.RemoveRange(newPropDataNum, oldPropDataNum - newPropDataNum );
            }
        }

        /// <summary>
        /// Copies propData into the shared recycle dictionary, which AddGirds hands to each new
        /// cell while it is not empty.
        /// </summary>
        public void SetRecyleData(DataProp propData)
        {
            if (!LogErrBindDataType())
            {
                return;
            }
            mItemRecylePropData.Clear();
            foreach (var pair in propData)
            {
                mItemRecylePropData.Add(pair.Key, pair.Value);
            }
        }

        //在区间内清除数据缓存
        public void ClearStoreItemData(int startIdx, int endIdx)
        {
            // The range is 0-based and inclusive: it clears stored entries startIdx to endIdx and
            // live cells with indices startIdx + 1 to endIdx + 1, e.g. 2 to 4 clears entries 2, 3,
            // 4 and cells 3, 4, 5. It also stops every coroutine, including running creation.
            StopAllCoroutines();
            for (int i = 0; i < mItemPropData.Count; i++)
            {
                if (i >= startIdx && i <= endIdx)
                {
                    mItemPropData[i].Clear();
                }
            }
            for (int i = 0; i < mItemList.Count; ++i)
            {
                VELNOZOBaseItem item = mItemList[i];
                if(item == null)
                {
                    continue;
                }
                for (int j = startIdx; j <= endIdx; j++)
                {
                    if(item.GetIndex() == j + 1)
                    {
                        item.ClearItemListData();
                    }
                }
            }

        }

        /// <summary>
        /// Widget mode: rebinds the first live cell with this ID; nothing happens without a bind
        /// delegate.
        /// </summary>
        public void FreshItemById(int id)
        {
            if (!IsBindWidget())
            {
                return;
            }
            if (bindAction != null)
            {
                VELNOZOBaseItem item = GetGridByItemID(id);
                if(item != null)
                {
                    bindAction(item.GetIndex(), item);
                }
            }
        }

        /// <summary>
        /// Widget mode: rebinds the first live cell with this GUID; nothing happens without a bind
        /// delegate.
        /// </summary>
        public void FreshItemByGUID(long guid)
        {
            if(!IsBindWidget())
            {
                return;
            }
            if(bindAction != null)
            {
                VELNOZOBaseItem item = GetGridByGUID(guid);
                if(item != null)
                {
                    bindAction(item.GetIndex(), item);
                }

            }
        }

        /// <summary>
        /// Widget mode: rebinds the live cell at the 0-based index; nothing happens without a bind
        /// delegate.
        /// </summary>
        public void FreshItem(int index)
        {
            if (!IsBindWidget())
            {
                return;
            }
            if (bindAction != null)
            {
                VELNOZOBaseItem item = GetItem(index);
                if (item != null)
                {
                    bindAction(item.GetIndex(), item);
                }
            }

        }

        //清除所有缓存数据
        public void ClearItems()
        {
            // The store becomes empty and every live cell's data is cleared but the cells stay, so
            // data refreshes apply nothing until data is stored again; every coroutine is stopped
            // too.
            mItemPropData.Clear();
            StopAllCoroutines();
            for(int i = 0; i < mItemList.Count; ++i)
            {
                VELNOZOBaseItem item = mItemList[i];
                if(item == null)
                {
                    continue;
                }
                item.ClearItemListData();
            }
        }

        /// <summary>
        /// Overwrites stored entries from startIdx with copies of propData, first padding the store
        /// with empty dictionaries up to startIdx + propData.Length; entries outside that range are
        /// kept. Example: 10 entries, startIdx 8 and 5 items grow the store to 13 and rewrite
        /// entries 8 to 12. It then flags a visibility pass so on-screen cells pick up the data,
        /// while mTotalNum stays unchanged; an empty array returns at once.
        /// </summary>
        protected void ReplaceStoreItemData(int startIdx, DataProp[] propData)
        {
            if (!LogErrBindDataType())
            {
                return;
            }
            if (!IsSlowCreatMode())
            {
                return;
            }
            if (mItemPropData == null)
            {
                mItemPropData = new List<Dictionary<int, object>>();
            }
            int dataNum = mItemPropData.Count;
            int addNum = propData.Length;
            if(addNum == 0)
            {
                return;
            }
            //for begin size = startIdx + addNum
            if(mItemPropData.Count <= startIdx + addNum )
            {
                for (int i = mItemPropData.Count; i < startIdx + addNum; ++i)
                {
                    mItemPropData.Add(new Dictionary<int, object>());
                }
            }
            //for overwrite
            for (int i = 0; i < propData.Length; i++)
            {
                int total_idx = startIdx + i;
                Dictionary<int, object> item = new Dictionary<int, object>();
                if (mItemPropData.Count > total_idx)
                {
                    item = mItemPropData[total_idx];
                    item.Clear();
                }
                else
                {
                    item = new Dictionary<int, object>();
                    mItemPropData.Add(item);
                }

                foreach (var pair in propData[i])
                {
                    item.Add(pair.Key, pair.Value);
                }
            }
            NeedUpdateClip = true;
        }
        #endregion

        private bool IsSlowCreatMode()
        {
            return CreatMode == CreatType.eCreatSlow;
        }

        private bool IsNomalCreatMode()
        {
            return CreatMode == CreatType.eCreatNomal;
        }

        private bool IsBindWidget()
        {
            return bindType == BindType.eBindWidget;
        }

        /// <summary>
        /// Gate for data-only APIs: in widget mode it logs an error and returns false.
        /// </summary>
        private bool LogErrBindDataType()
        {
            if(IsBindWidget())
            {
                Debug.LogErrorFormat("请设置绑定格式为数据绑定");
                return false;
            }
            return true;
        }

        //设置点击的回调
        public void SetClickCallback(OnPointer_VELNOZOBaseItem_Delegate e)
        {
            // Reaches only cells created after this call.
            onClickCallback = e;
        }

        public void SetLongTouchClickCallback(OnPointer_VELNOZOBaseItem_Delegate e)
        {
            onLongTouchClickCallback = e;
        }

        /// <summary>
        /// Accepted only in widget mode, so bindType must be eBindWidget before this call;
        /// otherwise the delegate is dropped with an error.
        /// </summary>
        public void SetBindCallback(OnVELNOZOBaseItem_Bind_Delegate e)
        {
            if (!IsBindWidget())
            {
                Debug.LogErrorFormat("请设置绑定格式为eBindWidget");
                return;
            }
            bindAction = e;

        }
        //绑定Item
        public void SetChildInItem(int index, Transform trans)
        {
            // index is 0-based; the transform is reparented under the cell and moved to its local
            // origin, and nothing happens when that cell is not live.
            VELNOZOBaseItem go = GetItem(index);
            if (go)
            {
                trans.SetParent(go.transform);
                trans.localPosition = Vector3.zero;
            }

        }

        
        //长按项
        public void OnLongTouch(bool flag)
        {
            // Records the long-touch state that OnDrag reads and, with disableScroll, keeps the
            // ScrollRect disabled while it lasts.
            m_isLongTouch = flag;

            if (mScrollRect != null)
            {
                if (disableScroll == true)
                {
                    mScrollRect.enabled = !flag;
                }
            }
        }

        /// <summary>
        /// Long-touch timer: after the delay it marks the touch as long and raises it on the cell
        /// under the event's position; OnPointerUp stops it when the pointer is released first.
        /// </summary>
        IEnumerator WaitTime(float time, PointerEventData eventData)
        {
            yield return new WaitForSeconds(time);
            OnLongTouch(true);
            VELNOZOBaseItem item = GetEventItem(eventData);
            if(item != null)
            {
                item.OnLongTouch();
            }
        }

        /// <summary>
        /// Hit-tests live cells with IsContains against the pointer's screen position and returns
        /// the first hit.
        /// </summary>
        VELNOZOBaseItem GetEventItem(PointerEventData eventData)
        {
            for(int i = 0; i < mItemList.Count; ++i)
            {
                if (mItemList[i].IsContains(eventData.position))
                {
                    return mItemList[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Starts the long-touch timer once per press; TouchDown ignores further presses until
        /// OnPointerUp.
        /// </summary>
        public virtual void OnPointerDown(PointerEventData eventData)
        {
            if (enableClick)
            {
                if (!TouchDown)
                {
                    TouchDown = true;
                    if (mLongTouchCoroutine != null)
                    {
                        StopCoroutine(mLongTouchCoroutine);
                    }
                    mLongTouchCoroutine = StartCoroutine(WaitTime(LongTouchTime, eventData));
                }
            }
        }

        /// <summary>
        /// Cancels a pending timer and ends any long touch, which re-enables scrolling when
        /// disableScroll is set.
        /// </summary>
        public virtual void OnPointerUp(PointerEventData eventData)
        {
            if (enableClick)
            {
                TouchDown = false;
                if (mLongTouchCoroutine != null)
                {
                    StopCoroutine(mLongTouchCoroutine);
                }
                mLongTouchCoroutine = null;
                OnLongTouch(false);
            }
        }


        /// <summary>
        /// Raises OnClick on the cell under the pointer, only when enableClick is set.
        /// </summary>
        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (enableClick)
            {
                VELNOZOBaseItem item = GetEventItem(eventData);
                if(item != null)
                {
                    item.OnClick();
                }
            }
        }

        public void OnBeginDrag(PointerEventData eventData)
        {
		}

        public void OnEndDrag(PointerEventData eventData)
        {
		}

        /// <summary>
        /// During a long touch with enableScrollLongAction, each drag event raises the long touch
        /// on the cell now under the pointer.
        /// </summary>
        public void OnDrag(PointerEventData eventData)
        {
            if (enableClick)
            {
                if (m_isLongTouch)
                {
                    if(enableScrollLongAction)
					{
						VELNOZOBaseItem item = GetEventItem(eventData);
						if(item != null)
						{
							item.OnLongTouch();
						}
					}
                }
            }
        }

		/// <summary>
		/// idx is 0-based; uses the same above/below test as ClipVertical with the cell's sizeDelta
		/// height, and returns false when the cell is not live.
		/// </summary>
		public bool IsInRect(int idx)
		{
			VELNOZOBaseItem item = GetGridByIndex(idx);
			if (item)
			{
				Vector2 cPos = mContentRectTransform.anchoredPosition;
				Vector2 cHeight = mContentRectTransform.sizeDelta;
				float vHeight = ViewPort.rect.height;
				float vPos = cPos.y;


				RectTransform rt = item.GetComponent<RectTransform>();
				Vector2 iPos = rt.anchoredPosition;

				return !(-(iPos.y - rt.sizeDelta.y) < vPos || -(cPos.y + iPos.y) > vHeight);
			}
			return false;
		}
	}
}
