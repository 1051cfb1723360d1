/*
 * Builds and maintains a scrollable grid of VELNOZOItemBase slots under a content RectTransform,
 * placing each slot from its row and column and sizing the content to fit. Slots come from a stack
 * pool or are instantiated from slotItem, and removal scales them to zero and pools them instead
 * of destroying them. CreatMode decides how CreateGrids builds slots: all at once, only the rows
 * inside the viewport with per-slot data kept in mItemPropData and applied as slots appear, or a
 * few per frame through coroutines. Scroll events only raise NeedUpdateClip, and LateUpdate then
 * creates or culls rows and ClipVertical scales rows outside the viewport to zero. Each slot
 * carries a 1-based itemIndex (row * column + column + 1), while most public accessors take a
 * 0-based position in mItemList. Data reaches the slots from Lua tables or DataProp arrays by
 * either key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using LuaInterface;
using DG.Tweening;
using TMPro;
using UnityEngine.EventSystems;

namespace VELNOZO
{
	/// <summary>
	/// Needs a ScrollRect on the same GameObject for scroll-driven culling; the drag handlers only
	/// track IsScrolling.
	/// </summary>
	public class VELNOZOItemGridView : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler, ICSGUIItemBaseScroller, Lua.ILuaTableReceiver
	{
		/// <summary>
		/// Rows currently laid out; the creation methods, AddExpandRow and SetDataVisible all
		/// overwrite it, and the visible-row checks and ClipVertical loop over it.
		/// </summary>
		public int row = 6;
		public int column = 5;
		private int oldRow = 6;
		/// <summary>
		/// Pixel gaps between slots; slot (r, c) sits at x = (itemWidth + spacePosX) * c +
		/// itemOffsetX and y = -(itemHeight + spacePosY) * r + itemOffsetY, so with the defaults
		/// row 1, column 2 lands at (211, -107).
		/// </summary>
		public int spacePosX = 10;
		public int spacePosY = 10;
		public int itemOffsetX = 3;
		public int itemOffsetY = -3;
		public int itemWidth = 94;
		public int itemHeight = 94;
        public GameObject slotItem;
        public GameObject content;
        public RectTransform CenterStandardTransform;
        public RectTransform ContentRectTransform;
        /// <summary>
        /// Number of slots wanted, which can be below row * column when the last row is partial;
        /// visible mode and RefreshItem recycle any slot whose itemIndex exceeds it.
        /// </summary>
        private int totalNum;
        /// <summary>
        /// Content height last written by the parameterless SetContentSize.
        /// </summary>
        private int mContentHight;


        /// <summary>
        /// Looked up in Awake and possibly null, so each use checks it first.
        /// </summary>
        private ScrollRect mScrollRect;
        [HideInInspector]
        public OnVELNOZOItemBaseEventDelegate OnSlotClickCallback;
        [HideInInspector]
        public bool IsScrolling { get; set; }

        /** 内部使用的成员变量 */
        // 对象池 

        private List<VELNOZOItemBase> mItemList = new List<VELNOZOItemBase>();
        /// <summary>
        /// Recycled slots, hidden by zero scale and already removed from mItemList; CreateItem pops
        /// from here before instantiating anything new.
        /// </summary>
        private Stack<VELNOZOItemBase> mItemPool = new Stack<VELNOZOItemBase>();
        /// <summary>
        /// itemIndex given to the most recently placed slot.
        /// </summary>
        private int mLastIndex = -1;
		
		private GridLayoutGroup mLayout;

        //x轴分块的Index
        private int mXStepIndex = 0;
		
		//选中元素
		private int mCurSelectedIdx = -1;
		
		/// <summary>
		/// Slots created or filled per frame in slow mode before yielding; with 2 and 7 slots the
		/// loop yields after the 2nd, 4th and 6th slot.
		/// </summary>
		public int FrameNum = 2;
		
		//可视区域高度
		private float mVisibleHeight = 0;        
		
		/// <summary>
		/// eCreatNomal builds every slot at once, eCreatVisible builds only rows inside the
		/// viewport, and eCreatSlow spreads building and data filling over frames.
		/// </summary>
		[HideInInspector]
		public enum CreatType
        {
        	eCreatNomal,
        	eCreatVisible,
        	eCreatSlow,            
        }
        
        public CreatType CreatMode;

        /// <summary>
        /// Running slow-mode coroutines, kept so a new request can stop the previous one; each
        /// clears its own field when it completes.
        /// </summary>
        private Coroutine mCreatCoroutine = null;
        private Coroutine mDataCoroutine = null;

        void Start()
        {
            oldRow = row;
        }

        void Awake()
        {
            mScrollRect = GetComponent<ScrollRect>();
            if (mScrollRect)
                mScrollRect.onValueChanged.AddListener(OnScroll);

            if (ViewPort != null)
                mVisibleHeight = ViewPort.rect.height;
        }

        //创建指定数目的格子
        public void CreateGridsWithSize(int _row, int _col)
        {
            row = _row;
            column = _col;
            totalNum = row * column;
            CreateGrids();
        }

        //创建指定数目的格子
        public void CreateGridsWithNum(int _column, int num)
        {
            column = _column;
            if (num % _column == 0)
            {
                row = num / _column;
            }
            else
            {
                row = (num / _column) + 1;
            }
            totalNum = num;
            CreateGrids();
        }

        /// <summary>
        /// Pooled slots get their scale back to one; itemIndex, position and parent are left to the
        /// caller.
        /// </summary>
        protected VELNOZOItemBase CreateItem()
        {
            VELNOZOItemBase item = null;
            if (mItemPool.Count > 0)
            {
                item = mItemPool.Pop();
                item.transform.localScale = Vector3.one;
            }
            else
            {
                item = GameObject.Instantiate(slotItem, content.transform).GetComponent<VELNOZOItemBase>();
            }
            return item;
        }

        /// <summary>
        /// 清理节点
        /// </summary>
        protected void DeleteItem(VELNOZOItemBase item)
        {
            if (item == null) return;
            item.transform.SetParent(transform);
            RecycleItem(item);
        }


        //创建Grids
        public void CreateGrids()
        {
            // A zero totalNum falls back to row * column; otherwise the count left by
            // CreateGridsWithSize, CreateGridsWithNum or an earlier build is kept.
            if (totalNum == 0) totalNum = row * column;
            if (mScrollRect) mScrollRect.velocity = Vector2.zero;
            // Slots are built before the content is sized and moved back to its origin; in slow
            // mode building goes on in a coroutine after this returns.
            CreateItemsByType(totalNum, row, column);
            SetContentSize(row, column);
            SetContentLocalPos(0, 0);
        }
        
        protected void CreateItemsByType(int tNum ,int _row, int _column)
        {
        	if(IsNomalCreatMode())
        	{
        		RefreshGridsByNum(tNum, _column, _row, true);
        		return;
        	}
        	
        	if(IsVisableCreatMode())
        	{
        		CreatItemsByVisable(tNum, _row, _column);
        		return;
        	}
        	
        	if (IsSlowCreatMode())
        	{
        		// Stops a still-running slow build before starting the new one.
        		if(mCreatCoroutine != null) StopCoroutine(mCreatCoroutine);
        		mCreatCoroutine = StartCoroutine(CreateItemsBySlow(tNum, _row, _column));
			}
        }
        
        /// <summary>
        /// Trimming only starts when the list holds more than _row * _column slots, and then
        /// removes slots down to tNum.
        /// </summary>
        protected IEnumerator CreateItemsBySlow(int tNum ,int _row, int _column)
        {
        	totalNum = tNum;
			row = _row;
			column = _column;
			HandlePropCapacity();
			if (mItemList.Count > _column * _row)
            {
                int i = mItemList.Count - 1;
                int loopCheck = 0;
                // DeleteItem removes the slot from mItemList, so i is re-read from the shrinking
                // list each pass; loopCheck caps the loop at 100000 passes.
                while (i >= tNum && i >= 0)
                {
                    DeleteItem(mItemList[i]);
                    loopCheck++;
                    if (loopCheck >= 100000) break;
                    i = mItemList.Count - 1;
                }
                SetContentSize(_row, _column);
            }
            if (mItemList.Count < _column * _row)
            {
				// Fills up to the full _row * _column rather than tNum, and IE_AddExpandCount then
				// sets totalNum to that product.
				yield return IE_AddExpandCount(_column * _row - mItemList.Count);
            }
            mCreatCoroutine = null;
        }
        
        
        protected void CreatItemsByVisable(int tNum, int _row, int _column)
        {
			totalNum = tNum;
			row = _row;
			column = _column;
			// Stored data is resized first so that RefreshItem finds an entry for every slot about
			// to be created.
			HandlePropCapacity();
			HandleOverItems();
			HandleItemsByVisable();
		}
        
        /// <summary>
        /// Makes mItemPropData hold exactly totalNum entries: 3 entries with totalNum 5 gain two
        /// empty dictionaries, and 7 entries lose the last two.
        /// </summary>
        protected void HandlePropCapacity()
        {
        	int currentCount = mItemPropData.Count;
        	if(currentCount < totalNum)
        	{
        		for(int i = currentCount; i < totalNum; i++)
	        	{
	        		mItemPropData.Add(new Dictionary<int, object>());
	        	}
        	}
        	else if(currentCount > totalNum)
        	{
        		for (int i = currentCount; i > totalNum; i--)
	        	{
	        		mItemPropData.RemoveAt(i - 1);
	        	}
        	}
        }
        
        /// <summary>
        /// Runs two passes over all rows: rows outside the viewport have their slots recycled, then
        /// rows inside get every missing slot created and filled from stored data.
        /// </summary>
        protected void HandleItemsByVisable()
        {
			if(mVisibleHeight == 0 || !IsVisableCreatMode() || row == 0 || ContentRectTransform == null) 
				return ;
        	Vector2 contentAnchoredPos = ContentRectTransform.anchoredPosition;
        	Vector2 contentSize = ContentRectTransform.sizeDelta;
			float contentVisibleTop = contentAnchoredPos.y;

			// startY is the slot prefab's height, so startY - y measures from the content top down
			// past the row's slots.
			float startY = slotItem.GetComponent<RectTransform>().sizeDelta.y;

			for (int j = 0; j < row; j++) 
			{
				float temPositonY = GetItemYPositon (j);
				
				// A row is culled when it has scrolled above the top or starts below the viewport
				// bottom; with the defaults and prefab height 94, row 2 has y = -211 and 94 + 211
				// = 305, so at content y 320 it is culled.
				if(startY - temPositonY < contentVisibleTop || -(contentAnchoredPos.y+temPositonY) > mVisibleHeight)
				{
					for (int k = 0; k < column; k++) 
					{
						VELNOZOItemBase item = GetItem(j, k);	
						if (item != null) DeleteItem(item);
					}
				}
			}
			
			// Second pass applies the opposite test, so each row falls into exactly one of the two
			// passes.
			for (int i = 0; i < row; i++) 
			{
				float temPositonY = GetItemYPositon (i);
				if(startY-temPositonY >= contentVisibleTop && -(contentAnchoredPos.y+temPositonY) <= mVisibleHeight)
				{
					//保证最后一列不足的情况下。item还是穿满
					int curcolmn = GetNeedCreateItemsNum(i);
					for (int j = 0; j < curcolmn; j++) 
					{
						VELNOZOItemBase item = GetItem(i, j);	
						if (item == null) 
						{
					        // Data saved for this slot is applied right after placement, and
					        // RefreshItem recycles the slot again if its index is past totalNum.
					        item = AddGirds(i, j);
					        RefreshItem(item);
						}
					}
				}
			}
		}
        
        /// <summary>
        /// 创建一个格子
        /// </summary>
        /// <param name="idx">索引0 开始</param>
        private VELNOZOItemBase AddGirds(int idx)
        {
            // Splits a 0-based slot number into row and column: with 5 columns, 12 gives row 2,
            // column 2 and itemIndex 13.
            int currow = idx / column;
            int curcolumn = idx % column;
           return AddGirds(currow, curcolumn);
        }


        /// <summary>
        /// 创建一个格子
        /// </summary>
        /// <param name="currow">当前行</param>
        /// <param name="curcolumn">当前列</param>
        private VELNOZOItemBase AddGirds(int currow, int curcolumn)
        {
            VELNOZOItemBase item = CreateItem();
            //记录加入物体。方便后面动态刷新、自动定位等功能
            mLastIndex = currow * column + curcolumn + 1;
            item.itemIndex = mLastIndex;
            //物体的相对位置
            Vector3 postion = new Vector3((itemWidth + spacePosX) * curcolumn + itemOffsetX,
                -(spacePosY + itemHeight) * currow + itemOffsetY, 0);

            //设置父类
            item.transform.SetParent(content.transform,false);
            //记录位置
            item.transform.localPosition = postion;
            // AddGirds adds the slot to mItemList.
            mItemList.Add(item);
            item.SetClickEventEx(OnSlotClick);
            return item;
        }


        /// <summary>
        /// 扩展rowCount行格子
        /// </summary>
        public void AddExpandRow(int rowCount)
        {
            // New rows are appended below every slot (after SetDataVisible row counts only the rows
            // shown); row is updated only after every slot is placed.
            row = Mathf.Max(row, Mathf.CeilToInt((float)mItemList.Count / (float)column));
            // With 15 slots, 5 columns and rowCount 2, rows 3 and 4 are added with itemIndex 16 to
            // 25 and row becomes 5.
            int maxRows = row + rowCount;
            for (int currow = row; currow < maxRows; currow++)
            {
                for (int curcolumn = 0; curcolumn < column; curcolumn++)
                {
                    VELNOZOItemBase item = CreateItem();
                    //记录加入物体。方便后面动态刷新、自动定位等功能
                    mLastIndex = currow * column + curcolumn + 1;
                    item.itemIndex = mLastIndex;
                    // Of the slot-placing methods in this class, only this one assigns scroller.
                    item.scroller = this;
                    //物体的相对位置
                    Vector3 postion = new Vector3((itemWidth + spacePosX) * curcolumn + itemOffsetX, -(spacePosY + itemHeight) * currow + itemOffsetY, 0);
                    item.transform.SetParent(content.transform, false);
                    //记录位置
                    item.transform.localPosition = postion;
                    mItemList.Add(item);
                    item.SetClickEventEx(OnSlotClick);
                }
            }
            row = maxRows;
            // Only the height is resized; the width stays as it was.
            SetContentSize();
        }

        /// <summary>
        /// 扩展count个格子
        /// </summary>
        private void AddExpandCount(int count)
        {
            // totalNum and row come from the new total: 12 slots plus 5 with 5 columns give
            // totalNum 17, row 4 and new itemIndex 13 to 17.
            int item_count = mItemList.Count;
            totalNum = item_count + count;
            row = Mathf.CeilToInt((float)totalNum / (float)column);
            
            for (int i = item_count; i < totalNum; i++)
            {
                AddGirds(i);
            }

            SetContentSize(row, column);
        }

        /**
		 * 设置格子的数目。
		 * 多余的格子回收到对象池，不足的格子从对象池中取出或新建。
		 */
        public void RefreshGrids(int _column, int _row, bool isSetConPos = false)
        {
            // Surplus slots are taken from the end of mItemList and pooled without leaving
            // content; the loop re-reads Count because each recycle removes an entry.
            if (mItemList.Count > _column * _row)
            {
                int i = mItemList.Count - 1;
                int loopCheck = 0;
                while (i >= _column * _row && i >= 0)
                {
                    RecycleItem(i);
                    loopCheck++;
                    if (loopCheck >= 100000) break;
                    i = mItemList.Count - 1;
                }
                SetContentSize(_row, _column);
                row = _row;
                column = _column;
                totalNum = _column * _row;
            }
            if (mItemList.Count < _column * _row)
            {
                column = _column;
                // AddExpandCount recomputes row from the new total, so _row only affects the
                // shrinking path.
                AddExpandCount(_column * _row - mItemList.Count);
            }
            if (isSetConPos) SetContentLocalPos(0, 0);
        }
        
        /// <summary>
        /// Same as RefreshGrids but trims and fills to tNum; after trimming totalNum is recorded as
        /// _column * _row, while the growth path sets it to tNum through AddExpandCount.
        /// </summary>
        public void RefreshGridsByNum(int tNum, int _column, int _row, bool isSetConPos = false)
        {
            if (mItemList.Count > tNum)
            {
                int i = mItemList.Count - 1;
                int loopCheck = 0;
                while (i >= tNum && i >= 0)
                {
                    RecycleItem(i);
                    loopCheck++;
                    if (loopCheck >= 100000) break;
                    i = mItemList.Count - 1;
                }
                SetContentSize(_row, _column);
                row = _row;
                column = _column;
                totalNum = _column * _row;
            }
            if (mItemList.Count < tNum)
            {
                column = _column;
                AddExpandCount(tNum - mItemList.Count);
            }
            if (isSetConPos) SetContentLocalPos(0, 0);
        }

        #region 创建组

        //按组创建Grids
        public void CreateGridsWithGroup(int num, int _row, int _column)
        {
            column = _column;
            row = _row;
            totalNum = num;
            int curNum = 0;
            int groupRow = Mathf.CeilToInt((float)num / (float)_column);
            //格子宽度
            float gridTotalW = itemOffsetX + column * itemWidth + (column - 1) * spacePosX;
            float gridTotalH = -itemOffsetY + row * itemHeight + (row - 1) * spacePosY;
            // Content width is the number of pages, rounded up, times the page width: 14 slots at
            // 6 per page give 3 * 305.
            float totalW = Mathf.CeilToInt((float)totalNum / (float)(column * row)) * gridTotalW;
            ContentRectTransform.sizeDelta = new Vector2(totalW, gridTotalH);
            for (int j = 0; j < groupRow; j++)
            {
                for (int i = 0; i < _column; i++)
                {
                    //记录加入物体。方便后面动态刷新、自动定位等功能
                    curNum = j * column + i + 1;
                    if (curNum > totalNum)
                        return;
                    VELNOZOItemBase item = CreateItem();
                    //记录加入物体。方便后面动态刷新、自动定位等功能
                    item.itemIndex = curNum;
                    //物体的相对位置
                    Vector3 postion = new Vector3(gridTotalW * Mathf.FloorToInt((float)j / (float)_row) +
                        (itemWidth + spacePosX) * i + itemOffsetX, -(itemHeight * (j % _row)) + itemOffsetY, 0);

                    item.transform.SetParent(content.transform, false);
                    //记录位置
                    item.transform.localPosition = postion;
                    mItemList.Add(item);

                    item.SetClickEventEx(OnSlotClick);
                }
            }
        }
        #endregion
				
		/// <summary>
        /// 移除超出需求数量的节点
        /// </summary>
        protected void HandleOverItems()
		{
        	if (mItemList.Count == 0) return;
        	
			// Iterates backwards because DeleteItem removes entries from mItemList as it goes.
			for (int i = mItemList.Count - 1; i>= 0; i--) 
			{
		    	VELNOZOItemBase item = mItemList[i];
		    	if (item == null) continue;
		    	if (item.itemIndex - 1 >= totalNum)
		    	{
					DeleteItem (item);
					continue;
		    	}
			}
		}

        /// <summary>
        /// 获取指定行列的格子。行列从0开始。
        /// </summary>
        /// <param name="_row">基于0的行数。</param>
        /// <param name="_column">基于0的列数。</param>
        protected VELNOZOItemBase GetItem(int _row, int _column)
        {
            // Converts to the 1-based itemIndex, so row 0, column 0 is itemIndex 1.
            return GetItem(_row * column + _column + 1);
        }

        /// <summary>
        /// 获取指定位置index的格子。
        /// </summary>
        /// <param name="index">格子的itemIndex。</param>
        protected VELNOZOItemBase GetItem(int index)
        {
            // Indices below 1 match no slot, so they return null without searching. In
            // visible-only mode the list can hold a slot whose itemIndex exceeds the count, and
            // such a slot is still found here.
            if (index < 1) return null;
            // Linear search, so each lookup costs a pass over mItemList.
            for (int i = 0; i < mItemList.Count; i++)
            {
                VELNOZOItemBase item = mItemList[i];
                if (item != null && item.itemIndex == index) return item;
            }
            return null;
        }

        /// <summary>
        /// 根据行号获取显示数量
        /// </summary>
        protected int GetNeedCreateItemsNum(int _row)
        {
            // Caps slots per row so a partial last row gets only what remains: totalNum 12 with 5
            // columns and 3 rows gives 5, 5 and 2, and totalNum 3 gives 3 for row 0.
            if (_row == 0) 
			{
                return totalNum <= column ? totalNum : column; ;
            }
            else if (_row + 1  == row) 
			{
                return totalNum - _row * column;
            }
            else {
                return column;
            }
        }
        
        /// <summary>
        /// Slow-mode twin of AddExpandCount that yields every FrameNum slots; outside slow mode it
        /// does nothing.
        /// </summary>
        private IEnumerator IE_AddExpandCount(int count)
        {
            if(IsSlowCreatMode())
            {
            	int curFrameNum = 0;
				int item_count = mItemList.Count;
	            totalNum = item_count + count;
	            row = Mathf.CeilToInt((float)totalNum / (float)column);
            	for (int i = item_count; i < totalNum; i++)
	            {
	            	AddGirds(i);
	                
	                if(++curFrameNum >= FrameNum)
	                {
	                	curFrameNum = 0;
						yield return Yielders.EndOfFrame;
	                }
	            }
	
	            SetContentSize(row, column);
			}
        }
        private void RecycleItem(VELNOZOItemBase item)
        {
            if (item == null)
                return;
            // Slots are hidden by scale rather than deactivated, so their active state and
            // contents stay as they were until CreateItem restores scale one.
            mItemPool.Push(item);
            item.transform.localScale = Vector3.zero;
            if (mItemList.Contains(item)) mItemList.Remove(item);
        }

        /// <summary>
        /// 清空所有格子
        /// </summary>
        public void ClearAllGrids()
        {

            for (int i = 0; i < mItemList.Count; ++i)
            {

                VELNOZOItemBase item = mItemList[i];
                ClearGridItem(item);
            }

            SetContentLocalPos(0, 0);
        }

        /// <summary>
        ///  回收指定位置的格子
        /// </summary>
        /// <param name="index">基于零索引的位置</param>
        private void RecycleItem(int index)
        {
            // Index is a position in mItemList; values past the end are ignored, and the slot
            // stays parented under content.
            if (mItemList.Count <= index)
                return;

            VELNOZOItemBase item = mItemList[index];
            RecycleItem(item);
        }


        protected float GetItemYPositon(int row)
        {
            // Same y formula as AddGirds, so HandleItemsByVisable can test rows whose slots do not
            // exist yet.
            return -(spacePosY + itemHeight) * row + itemOffsetY;
        }

        private void OnSlotClick(int itemId, VELNOZOItemBase item, int clickCount)
        {
            if (OnSlotClickCallback != null)
            {
                // The position comes from the slot's GetWorldPosCC, so callers get world rather
                // than grid-local coordinates.
                Vector3 worldPos = item.GetWorldPosCC();
                OnSlotClickCallback(worldPos.x, worldPos.y, clickCount, itemId, item.series, item.itemIndex, item);
            }
        }

		public void ResetSelectedIndex()
		{
	        // Clears the flag on the stored position when it is still inside the list, then
	        // forgets the selection.
	        if(mCurSelectedIdx < mItemList.Count && mCurSelectedIdx >= 0) 
			{
				mItemList[mCurSelectedIdx].SetSelectFlag(-1);
			}
	        mCurSelectedIdx = -1;
	    }

        /// <summary>
		///  设置选中标志 设置-1 则表示不显示标志
		/// </summary>
		/// <param name="index">索引</param>
		/// <param name="selectType">格子选中方式</param>
		public void SetSelectedIndex(int index, int selectType) 
		{
			int curIndex = mCurSelectedIdx;
	        // The old flag is cleared unless the same index is selected again; an out-of-range
	        // index is still stored but flags nothing.
	        if(curIndex >= 0 && curIndex < mItemList.Count && curIndex != index) 
			{
				mItemList[curIndex].SetSelectFlag(-1);
			}
           
            mCurSelectedIdx = index;
            
			if (index >= 0 && index < mItemList.Count) 
			{
				mItemList[index].SetSelectFlag(selectType);
			}
		}

		public void SetSelectedGridAlignToCenterVerticle(int selectedIndex)
		{
			if (selectedIndex < mItemList.Count)
			{
				float gridY = mItemList[selectedIndex].GetComponent<RectTransform>().position.y;
				float centerTransformY = CenterStandardTransform.position.y;
				// Only moves content when the slot sits below the center reference: a slot at
				// world y 100 and a center at 300 tweens the content up by 200 over 0.5 seconds.
				if (gridY < centerTransformY)
				{
					float offsetY = centerTransformY - gridY;

					float targetY = ContentRectTransform.position.y + offsetY;
					ContentRectTransform.DOMoveY(targetY, 0.5f);
				}

			}

		}

		/// <summary>
        /// 设置容器大小
        /// </summary>
        private void SetContentSize(int _row, int _column)
        {
            // With defaults, 3 rows and 5 columns give 3 * 104 + 3 = 315 high and 5 * 104 + 3 =
            // 523 wide.
            float sizeY = _row * (itemHeight + spacePosY) - itemOffsetY;
            float sizeX = _column * (itemWidth + spacePosX) + itemOffsetX;
            ContentRectTransform.sizeDelta = new Vector2(sizeX, sizeY);
        }

        /// <summary>
        /// 设置容器大小
        /// </summary>
        private void SetContentSize()
        {
            mContentHight = row * (itemHeight + spacePosY) - itemOffsetY;
            ContentRectTransform.sizeDelta = new Vector2(ContentRectTransform.sizeDelta.x, mContentHight);
        }

        private void SetContentLocalPos(int x, int y)
        {
            // Zeroing velocity first keeps inertia from carrying the content away from the new
            // position.
            if (mScrollRect != null) mScrollRect.velocity = Vector2.zero;
            ContentRectTransform.localPosition = new Vector3(x, y, 0);
        }

        /// <summary>
        /// X步长
        /// </summary>
        public void MoveXStep(int step, int showNum)
        {
            if (step == 0) return;
            //更新当前显示位置
            Vector3 curPos = ContentRectTransform.localPosition;

            float distance = spacePosX + itemWidth;
            // If a drag left the content more than spacePosX away from the position expected for
            // mXStepIndex, the index is rebuilt from the actual x: at step 2 the expected x is
            // -201, so at x -350 moving right gives floor(347 / 104) = 3.
            if (Mathf.Abs(curPos.x - (-itemOffsetX - distance * mXStepIndex + spacePosX)) > spacePosX)
            {
                if (step > 0) mXStepIndex = (int)Mathf.Floor((Mathf.Abs(curPos.x) - itemOffsetX) / distance);
                else mXStepIndex = (int)Mathf.Ceil((Mathf.Abs(curPos.x) - itemOffsetX) / distance);
            }

            int oldXStepIndex = mXStepIndex;
            // Largest step index that still shows showNum columns; e.g. 8 columns and 5 shown
            // allow steps 0 to 3.
            int num = column - showNum;

            mXStepIndex += step;

            if (mXStepIndex < 0)
            {
                mXStepIndex = 0;
            }
            else if (mXStepIndex > num)
            {
                mXStepIndex = num;
                RectTransform contentParent = ContentRectTransform.parent as RectTransform;
                if (ContentRectTransform.rect.width > contentParent.rect.width)
                {
                    // At the right limit the content snaps so its right edge meets the parent's,
                    // whatever the step grid would give.
                    curPos.x = -ContentRectTransform.rect.width + contentParent.rect.width;
                    ContentRectTransform.localPosition = curPos;
                    return;
                }
            }

            // Nothing moves when the clamped index did not change.
            if (oldXStepIndex == mXStepIndex) return;
            if (mXStepIndex > 0)
            {
                curPos.x = -itemOffsetX - distance * mXStepIndex + spacePosX;
            }
            else
            {
                curPos.x = 0;
            }
            ContentRectTransform.localPosition = curPos;
        }

        /// <summary>
        /// 显示修改后的内容
        /// </summary>
        public void Autolayout(int x, int y)
        {
            // Moves the content first, then resizes only its height from the current row count.
            SetContentLocalPos(x, y);
            SetContentSize();
        }

        public void OnBeginDrag(PointerEventData eventData)
        {
            // IsScrolling stays true from drag start until drag end; movement from inertia after
            // release does not set it.
            IsScrolling = true;
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            IsScrolling = false;
        }

        public void OnDrag(PointerEventData eventData)
        {
            IsScrolling = true;
        }
        
        #region 可视区域裁剪
        
		private void LateUpdate()
		{
			// The flag is cleared before the work so a pass runs at most once per frame;
			// visible-mode creation runs before ClipVertical so newly created slots are scaled
			// too.
			if (NeedUpdateClip)
			{
				NeedUpdateClip = false;
				if (IsVisableCreatMode()) HandleItemsByVisable();
				ClipVertical();
			}
		}
		/// <summary>
		/// Set by OnScroll; public so other code can also request a pass in the next LateUpdate.
		/// </summary>
		public bool NeedUpdateClip;
		public RectTransform ViewPort;
		/// <summary>
		/// First and last visible row found by the latest ClipVertical pass, or -1 when no row is
		/// visible.
		/// </summary>
		public int TopBound = -1;
		public int BottomBound = -1;
		/// <summary>
		/// Scales every row's slots to one or zero depending on whether the row's first slot
		/// overlaps the viewport, using the same test as HandleItemsByVisable but with each slot's
		/// own height.
		/// </summary>
		private void ClipVertical()
		{
			Vector2 contentAnchoredPos = ContentRectTransform.anchoredPosition;
			if (ViewPort == null) return;
			Vector2 contentSize = ContentRectTransform.sizeDelta;
			float contentVisibleHeight = ViewPort.rect.height;
			float contentVisibleTop = contentAnchoredPos.y;

			TopBound = -1;
			BottomBound = -1;
			for (int i = 0; i < row; i++)
			{

				// The row's first list entry stands for the whole row, so this depends on list
				// position i * column holding row i's first slot.
				int itemIndex = i * column;
				if (itemIndex < mItemList.Count)
				{

					VELNOZOItemBase item = mItemList[itemIndex];
					RectTransform itemRect = item.GetComponent<RectTransform>();
					Vector2 itemAnchoredPos = itemRect.anchoredPosition;

					if ( -(itemAnchoredPos.y - itemRect.sizeDelta.y)  < contentVisibleTop || -(contentAnchoredPos.y + itemAnchoredPos.y) > contentVisibleHeight)
					{
						// hidden item
						item.transform.localScale = Vector3.zero;
						for (int j = 1; j < column; j++)
						{
							if (itemIndex + j < mItemList.Count)
								mItemList[itemIndex + j].transform.localScale = Vector3.zero;
						}
					}
					else
					{
						// TopBound is set only once, at the first visible row, while BottomBound
						// keeps moving down to the last.
						if (i > TopBound && TopBound < 0)
							TopBound = i;
						if (i > BottomBound)
							BottomBound = i;

						// visible item
						item.transform.localScale = Vector3.one;
						for (int j = 1; j < column; j++)
						{
							if (itemIndex + j < mItemList.Count)
								mItemList[itemIndex + j].transform.localScale = Vector3.one;
						}
					}
				}

			}
		}
		
		#endregion
		
        #region ScrollRect OnValueChanged

        public void OnScroll(Vector2 position)
        {
            // Only raises the flag; the culling itself runs in LateUpdate once per frame, however
            // often the value changes.
            NeedUpdateClip = true;
		}
		#endregion


		#region public方法


        //获取当前所有格子列表
        public List<VELNOZOItemBase> GetAllGrid()
        {
            // Returns the grid's own list, so changes made by the caller change the grid.
            return mItemList;
        }

        public int GetFirstEmptyGrid()
        {
	        for (int i = 0; i < mItemList.Count; i++) 
			{
		   		// A slot with itemId -1 counts as empty; the result is a list position, or -1 when
		   		// every slot is filled.
		   		if(mItemList[i].itemId == -1) return i; 
			}
	        
	        return -1;
        }
                
        public List<int> GetEmptyGridList()
        {
	        List<int> idxList = new List<int>();
	        for (int i = 0; i < mItemList.Count; i++) 
			{
		   		if(mItemList[i].itemId == -1) idxList.Add(i); 
			}
	        return idxList;
        }
        
        public void SetUnLockGrid(int unlockEndIndex, int flag)
        {
	        for (int i = 0; i < mItemList.Count; i++) 
			{
				VELNOZOItemBase item = mItemList[i];
		        // Positions below unlockEndIndex are unlocked with -1 and the rest get flag:
		        // unlockEndIndex 3 unlocks positions 0, 1 and 2.
		        if (i <= unlockEndIndex - 1)
		        {
		            item.SetLockFlag(-1);
		        }
		        else
		        {
		            item.SetLockFlag(flag);
		        }
			}
        }
        
        public void SetUnLockGrid(int startIndex, int endIndex, int effectID, bool show)
        {
	        // endIndex is exclusive and both bounds must lie within mItemList; the effect plays
	        // only on active slots.
	        for (int i = startIndex; i < endIndex; i++) 
			{
				VELNOZOItemBase item = mItemList[i];
		        item.SetLockFlag( -1 );
		        if (mItemList[i].gameObject.activeSelf)
		        {
		            item.PlayEffect( effectID );
		        }
			}
        }

        public void SetLockAll(int lockStyle)
        {
	        for (int i = 0; i < mItemList.Count; i++) 
			{
				VELNOZOItemBase item = mItemList[i];
		        item.SetLockFlag(lockStyle);
			}
        }

		#region 通过index访问格子
		
		/// <summary>
		/// 通过index获取格子Item(Gridview排序)
		/// </summary>
		/// <param name="index">格子排序（Gridview排序）</param>
	    public VELNOZOItemBase GetGridByIndex(int index)
	    {
			// Index is a list position; positions past the end give null.
			if (index >= mItemList.Count)
					return null;
				else
					return mItemList[index];
	    }
	    
	    /// <summary>
		/// 通过物品series获取格子Item
		/// </summary>
		/// <param name="series">物品的唯一标志</param>
	    public VELNOZOItemBase GetGridBySeries(long series)
	    {
			foreach (VELNOZOItemBase item in mItemList)
			{
				// Returns the first slot whose series matches.
				if (item.series == series)
					return item;
			}
			
			return null;
		}
	    
		/// <summary>
		/// 通过物品模板id获取格子Item
		/// </summary>
		/// <param name="itemID">物品模板id</param>
		public VELNOZOItemBase GetGridByItemID(int itemID)
		{
			foreach (VELNOZOItemBase item in mItemList)
			{
				if (item.itemId == itemID)
					return item;
			}
			
			return null;
		}
		
		/// <summary>
		/// 通过物品series设置物品数量文字
		/// </summary>
		/// <param name="series">物品的唯一标志</param>
		/// <param name="count">物品数量</param>
		public void SetItemCount(long series, int count)
		{
			var item = GetGridBySeries(series);
			if (item != null)
						item.SetItemCount(count);
		}

		/// <summary>
		/// 通过物品series清空格子
		/// </summary>
		/// <param name="series">物品的唯一标志</param>
		public void ClearGridBySeries(long series)
		{
			foreach (VELNOZOItemBase item in mItemList) 
			{
				// Only the first matching slot is cleared.
				if (item.series == series)
				{
					ClearGridItem(item);
					break;
				}
			}
	  }
		
		/// <summary>
		/// 清空格子物品
		/// </summary>
		/// <param name="gridItem">格子</param>
		private void ClearGridItem (VELNOZOItemBase gridItem)
		{
			gridItem.ClearItem();
		}


		#endregion

	
		#region 通过grid_index访问格子
		/// <summary>
		/// 通过grid_index访问格子
		/// </summary>
		/// <param name="index">格子排序（Gridview排序）</param>
		public void ClearItemByIndex(int index)
		{
			// Index is a list position and must be within the list, since the list indexer throws
			// otherwise.
			mItemList[index].ClearItem();
		}
		
		/// <summary>
		/// 通过grid_index访问格子
		/// </summary>
		/// <param name="index">格子排序（Gridview排序）</param>
		/// <param name="locked">锁定样式</param>
		public void ClearItemAndSetLockByIndex(int index, int locked)
		{
			VELNOZOItemBase item = mItemList[index];
			item.ClearItem();
			item.SetLockFlag(locked);
		}

        public void ClearItemAndSetLockTextByIndex(int index, string locktext, int lockIndex)
        {
            VELNOZOItemBase item = mItemList[index];
            item.ClearItem();
            item.SetCenterText(locktext);
            item.SetLockFlag(lockIndex);
        }
		/// <summary>
		/// 通过grid_index访问格子
		/// </summary>
		/// <param name="index">格子排序（Gridview排序）</param>
		/// <param name="lockIndex">锁定样式，-1表示解锁</param>
		public void SetItemLockByIndex(int index, int lockIndex)
		{
			mItemList[index].SetLockFlag(lockIndex);
		}
		
		/// <summary>
		/// 设置品质
		/// </summary>
		/// <param name="index">格子排序（Gridview排序）</param>
		/// <param name="quality">品质</param>
		public void SetIconQualityByIndex(int index, int quality)
		{
			mItemList[index].SetIconQuality(quality);
		}
		
		/// <summary>
		/// 通过grid_index访问格子
		/// </summary>
		/// <param name="index">格子排序（Gridview排序）</param>
		/// <param name="text">可自定义文字</param>
		public void SetItemLockTextByIndex(int index, string text)
		{
			mItemList[index].SetCenterText(text);
		}
		
		/// <summary>
		/// 通过grid_index访问格子
		/// </summary>
		/// <param name="index">格子排序（Gridview排序）</param>
		/// <param name="flag">VELNOZOItemBase.eFlagType枚举值</param>
		public void SetItemUpFlagByIndex(int index, int flag)
		{
			mItemList[index].SetBottomRightFlag(flag);
		}

		/// <summary>
		/// 通过grid_index访问格子
		/// </summary>
		/// <param name="index">格子排序（Gridview排序）</param>
		/// <param name="flag">VELNOZOItemBase.eFlagType枚举值</param>
		public void SetItemNewFlagByIndex(int index, int flag)
		{
			mItemList[index].SetTopLeftFlag(flag);
		}

        //设置文字  compindex -1表示设置格子的item 上面的text
        public void SetItemTMPText(int gridindex, int compindex, string text)
        {
            VELNOZOItemBase item = mItemList[gridindex];
            // A negative compindex writes to the first TMP_Text under the slot; otherwise to the
            // first one under ChildTransformArray[compindex].
            if (compindex < 0) item.GetComponentInChildren<TMP_Text>().text = text;
            else item.ChildTransformArray[compindex].GetComponentInChildren<TMP_Text>().text = text;
        }
		
		public void InitIconByIndex(int index, string icon, string name, int quality)
		{
			VELNOZOItemBase item = mItemList[index];
			item.SetIcon(icon);
			
			// A null name leaves the name as it was, and a negative quality leaves the quality as
			// it was.
			if (name != null)
				item.SetItemName(name);

            if (quality >= 0)
                item.SetIconQuality(quality);
		}

		/// <summary>
		/// 设置前dataCount个格子可见，所在行之后的格子不可见
		/// </summary>
		/// <param name="dataCount">可见格子数量</param>
		public void SetDataVisible(int dataCount, bool flag)
		{

			// Slots before dataCount stay active, the rest of their last row stay active but
			// emptied, and later rows are deactivated: 5 columns and dataCount 7 show positions 0
			// to 6, empty 7 to 9 and hide 10 onward.
			int displayRow = Mathf.CeilToInt((float)dataCount / (float)column);

			for (int i = 0; i < mItemList.Count; i++)
			{
		        VELNOZOItemBase gridItem = mItemList[i];
		        if (i < dataCount) 
		        {
		            gridItem.gameObject.SetActive (true);
		        }
		        else 
		        {
		            VELNOZOItemBase item = gridItem;
		            if (Mathf.CeilToInt((float)(i + 1) / (float)column) <= displayRow) 
		            {
		                gridItem.gameObject.SetActive (true);
		                item.ClearItem ();
		            } else {
		                gridItem.gameObject.SetActive (false);
		            }
		        }
			}
			
			// Later row-based loops such as ClipVertical only cover these displayed rows.
			row = displayRow;

		}
		#endregion
		
		#region 节点内文字组件
		/// <summary>
		/// 通过格子唯一标识设置物件内组件flag
		/// </summary>
		/// <param name="serise">格子唯一标识</param>
		/// <param name="index">物件内每个属性对应唯一index</param>
		/// <param name="flag">flag值</param>
		public void SetCommonFlagBySeries(long serise, int index, int flag)
		{
			// Requires a slot with that series, since the lookup result is used without a null
			// check.
			GetGridBySeries(serise).SetCommonFlag(index, flag);
		}

		/// <summary>
		/// 通过格子唯一标识设置物件内文字
		/// </summary>
		/// <param name="serise">格子唯一标识</param>
		/// <param name="index">物件内每个属性对应唯一index</param>
		/// <param name="text">文本</param>
		public void SetCommonTextBySeries(long serise, int index, string text)
		{
			GetGridBySeries(serise).SetCommonText(index, text);
		}
		
		/// <summary>
		/// 通过物品模板id设置物件内组件flag
		/// </summary>
		/// <param name="itemID">物品模板id</param>
		/// <param name="compIndex">物件内每个属性对应唯一index</param>
		/// <param name="flag">flag值</param>
		public void SetCommonFlagByItemID(int itemID, int compIndex, int flag)
		{
			// Requires a slot with that item id, since the lookup result is used without a null
			// check.
			GetGridByItemID(itemID).SetCommonFlag(compIndex, flag);
		}

		/// <summary>
		/// 通过物品模板id设置物件内文字
		/// </summary>
		/// <param name="itemID">物品模板id</param>
		/// <param name="compIndex">物件内每个属性对应唯一index</param>
		/// <param name="text">文本</param>
		public void SetCommonTextByByItemID(int itemID, int compIndex, string text)
		{
			GetGridByItemID(itemID).SetCommonText(compIndex, text);
		}

		/// <summary>
		/// 通过Gridview里的index设置物件内组件flag
		/// </summary>
		/// <param name="index">index Gridview里的index。GridView的index是从0开始的</param>
		/// <param name="compIndex">物件内每个属性对应唯一index</param>
		/// <param name="flag">flag值</param>
		public void SetCommonFlagByIndex(int index, int compIndex, int flag)
		{
			// Index must point inside mItemList; GetGridByIndex gives null past the end.
			GetGridByIndex(index).SetCommonFlag(compIndex, flag);
		}

		/// <summary>
		/// 通过index设置物件内文字
		/// </summary>
		/// <param name="index">index Gridview里的index。GridView的index是从0开始的</param>
		/// <param name="compIndex">物件内每个属性对应唯一index</param>
		/// <param name="text">文本</param>
		public void SetCommonTextByIndex(int index, int compIndex, string text)
		{
			GetGridByIndex(index).SetCommonText(compIndex, text);			
		}
		#endregion

		/// <summary>
		/// Copies a Lua array of tables into the slots by list position: entry i + 1 goes to
		/// mItemList[i], and with 12 entries but 10 slots entries 1 to 10 are applied and an error
		/// is logged at i = 10.
		/// </summary>
		public void SetLuaTable(LuaTable inputDataTable)
		{
			LuaState luaState = inputDataTable.GetLuaState();

			using(inputDataTable)
			{
				int len = inputDataTable.Length;
				// Pushes the table so that each raw read below can address it at stack index -1
				// before the element lands on top.
				inputDataTable.Push();
				int c = mItemList.Count;
				for (int i = 0; i < len; i++)
				{
					if(i >= c)
					{
						Debug.LogErrorFormat("InitItemDataTableArray gridList index overflow {0} {1}", i, mItemList.Count);
						break;
					}

					// Reads element i + 1 because Lua arrays are 1-based.
					luaState.LuaRawGetI(-1, i + 1);

					if(luaState.LuaType(-1) == LuaTypes.LUA_TTABLE)
					{
						luaState.ParseLuaTableOnStackTop(mItemList[i].ParseLuaTableKeyValue);
					}
					else
					{
						Debug.LogErrorFormat("InitItemDataTableArray stack top expected table got {0}", luaState.LuaType(-1));
					}

					// Each element is popped every pass and the table once at the end, so the Lua
					// stack is left as it was, even after the overflow break, which happens before
					// any read.
					luaState.LuaPop(1);
				}

				luaState.LuaPop(1);
			}
		}

		public void SetChildLuaTable(int index, LuaTable table)
		{
			mItemList[index].SetLuaTable(table);
		}

		/// <summary>
		/// Empties slot contents only; the slots stay in place.
		/// </summary>
		public void ClearLuaTable()
		{
			ClearAllGrids();
		}

		/// <summary>
		/// Recycles a slot whose index has passed totalNum; otherwise replays the key/value pairs
		/// stored for its 0-based index.
		/// </summary>
		protected void RefreshItem(VELNOZOItemBase item)
		{
			if(item == null) return ;
			int index = item.itemIndex - 1;
			if(index >= totalNum)
			{
				DeleteItem(item);
				return ;
			}
			
			if(index < mItemPropData.Count)
			{
				foreach (var prop in mItemPropData[index])
            	{
            		item.SetDataKeyValue(prop.Key, prop.Value);
            	}
			}
		}
		
		/// <summary>
		/// Per-slot data indexed by itemIndex - 1, filled only outside normal mode so slots created
		/// later or over frames can receive it.
		/// </summary>
		protected List<Dictionary<int, object>> mItemPropData = new List<Dictionary<int, object>>();
        protected List<Dictionary<int, object>> mWidgetPropData = new List<Dictionary<int, object>>();
		public void InitItemArray(Lua.DataProp[] propArray)
		{
			// Data is stored before anything is applied, so in visible mode slots outside the
			// viewport get it later through RefreshItem.
			StoreItemData(propArray);
			if(IsSlowCreatMode()) {

				if(mDataCoroutine != null) StopCoroutine(mDataCoroutine);
				mDataCoroutine = StartCoroutine(IE_InitItemArray());
				
			}
			else {
				// Applies immediately to slots that exist, matched by 1-based itemIndex; missing
				// slots are skipped.
				for (int i = 0; i < propArray.Length; i++)
				{
					SetDataPropArray(i, propArray[i]);
				}
			}
        }

        private IEnumerator IE_InitItemArray()
        {
	        if(!IsSlowCreatMode()) yield break;
			// Waits one frame end first, then fills slots from stored data in batches of FrameNum.
			yield return Yielders.EndOfFrame;
			int curFrameNum = 0;
	        for (int i = 0; i < totalNum; i++)
	        {
		        // Stops once stored data runs out, even if totalNum is larger; only slots that
		        // already exist when the loop reaches their index receive data here.
		        if(mItemPropData.Count <= i) break;
		        // GetItem here looks up by itemIndex, which is 1-based, so i + 1 is passed.
		        VELNOZOItemBase info = GetItem(i + 1);
		        if (info != null) 
		        {
			        foreach (var prop in mItemPropData[i])
			        {
				        info.SetDataKeyValue(prop.Key, prop.Value);
			        }
			        
			        if(++curFrameNum >= FrameNum)
                	{
                		curFrameNum = 0;
						yield return Yielders.EndOfFrame;
                	}
		        }
	        }
	        
	        mDataCoroutine = null;
        }
        
        protected void StoreItemData(Lua.DataProp[] propData)
        {
        	// Normal mode applies data directly and keeps nothing; other modes overwrite or append
        	// entries by position and keep any stored entries beyond the input's length.
        	if(IsNomalCreatMode()) return ;
        	for (int i = 0; i < propData.Length; i++)
			{
				if(i < mItemPropData.Count) mItemPropData[i] = new Dictionary<int, object>(propData[i]);
				else mItemPropData.Add(new Dictionary<int, object>(propData[i]));
			}
        }
        
        public void SetDataPropArray(int index, Lua.DataProp prop)
        {
            // The index is 0-based, so it is converted to the 1-based itemIndex.
            VELNOZOItemBase item = GetItem(index + 1);
            // No-op when the slot does not exist yet, as with rows outside the viewport in visible
            // mode; RefreshItem applies the stored data when they appear.
            if (item != null)
	        {
		        item.SetDataProp(prop);
	        }
		}
		#endregion

		#region Private方法
		//是否缓动加载
		private bool IsSlowCreatMode()
		{
			return CreatMode == CreatType.eCreatSlow;
        }
        
        private bool IsNomalCreatMode()
		{
			return CreatMode == CreatType.eCreatNomal;
        }

		private bool IsVisableCreatMode()
		{
			return CreatMode == CreatType.eCreatVisible;
		}
		#endregion
	}
}
