/*
 * Lays out a virtualised vertical grid inside a parent ScrollRect. It keeps one ItemData record
 * for each logical cell and attaches a pooled widget only while that cell overlaps the visible
 * band. On each scroll event, the visible band is recomputed and cells are flagged; cells that
 * leave the band give their widget back to the pool at once. Flagged cells that need a widget are
 * built a few per frame in LateUpdate, and each build calls the user callback with the 1-based
 * index. CreateItems must run before GetItem, JumpTo or JumpPage can return or do anything.
 */
using System;
using System.Collections.Generic;
using Lua;
using UnityEngine;
using UnityEngine.UI;

namespace VELNOZO
{
	public class VELNOZODynamicGridLayoutGroup : MonoBehaviour
	{
		/// <summary>
		/// One logical grid cell. It holds the cell's centre position and size, measured from the
		/// content's top-left corner, and the widget currently bound to it, if any.
		/// </summary>
		public class ItemData
		{
			public float x;
			public float y;
			public float width;
			public float height;
			public int idx;
			public bool refreshFlag;

			private VELNOZOWidgetBase item;
			private RectTransform item_rt;

			public ItemData(int idx_, float x_, float y_, float width_, float height_)
			{
				Reset(idx_, x_, y_, width_, height_);
			}
			public void Reset(int idx_, float x_, float y_, float width_, float height_)
			{
				this.idx = idx_;
				this.x = x_;
				this.y = y_;
				this.width = width_;
				this.height = height_;
			}
			/// <summary>
			/// A cell counts as populated only when both the widget and its RectTransform are set;
			/// SetItem and RemoveItem always set or clear the two together.
			/// </summary>
			public bool HasItem()
			{
				return item != null && item_rt != null;
			}
			public void SetItem(VELNOZOWidgetBase item_)
			{
				// If a widget is already bound, the new one is ignored, so the caller must not
				// hand over a widget it expects to be used.
				if (this.HasItem())
				{
					return;
				}

				this.item = item_;
				this.item_rt = this.item.GetComponent<RectTransform>();
				this.item_rt.gameObject.SetActive(true);

				this.SetPos();
				this.SetSize();
			}
			public VELNOZOWidgetBase GetItem()
			{
				return this.item;
			}
			public void RefreshItem()
			{
				if (!this.HasItem())
				{
					return;
				}

				this.SetPos();
				this.SetSize();
			}
			public void RemoveItem(List<VELNOZOWidgetBase> pool)
			{
				if (!this.HasItem())
				{
					return;
				}

				// The widget is deactivated before it goes into the pool; BuildItem reactivates it
				// when it is taken back out.
				this.item_rt.gameObject.SetActive(false);
				pool.Add(item);
				this.item = null;
				this.item_rt = null;
			}
			public void SetPos()
			{
				if (!this.HasItem())
				{
					return;
				}

				// Anchoring at the top-left corner makes anchoredPosition match the coordinates
				// from CalculateItemPos, where x grows rightward and y grows more negative
				// downward.
				this.item_rt.anchorMin = new Vector2(0, 1);
				this.item_rt.anchorMax = new Vector2(0, 1);
				this.item_rt.anchoredPosition = new Vector2(this.x, this.y);
			}
			public void SetSize()
			{
				if (!this.HasItem())
				{
					return;
				}

				this.item_rt.sizeDelta = new Vector2(this.width, this.height);
			}
		}

		/// <summary>
		/// Init raises values below 1 to 1; that runs before any layout maths divides by the column
		/// count.
		/// </summary>
		[SerializeField]
		public int column = 1;

		/// <summary>
		/// Maximum number of flagged cells that LateUpdate builds or recycles in one frame.
		/// </summary>
		[SerializeField]
		public int preFrameRefreshNum = 1;

		[SerializeField]
		public Vector2 cellSize = Vector2.one * 100;

		[SerializeField]
		public RectOffset padding = new RectOffset();

		[SerializeField]
		public Vector2 spacing = Vector2.zero;

		/// <summary>
		/// Top raises the visible band's upper edge and bottom pushes its lower edge further down,
		/// so cells just outside the viewport are built early.
		/// </summary>
		[SerializeField]
		public RectOffset areaOffset = new RectOffset();

		private int row;//行数

		/// <summary>
		/// Entry i holds the cell with index i + 1; every public index on this class is 1-based.
		/// </summary>
		private readonly List<ItemData> mGridList = new List<ItemData>();
		private readonly List<VELNOZOWidgetBase> mPoolList = new List<VELNOZOWidgetBase>();

		public VELNOZOWidgetBase mItemPrefab;

		private int totalNum;

		private bool isStart;
		private Action<int> refreshCallBack;
		private ScrollRect mScrollRect;
		private RectTransform mContentTrans;
		private RectTransform mViewportTrans;

		private Vector2 defaultShowArea = Vector2.zero;
		private Vector2 showArea = Vector2.zero;

		/// <summary>
		/// Set while some cell is still waiting to be built; LateUpdate clears it once nothing
		/// flagged is left.
		/// </summary>
		private bool changeFlag;
		/// <summary>
		/// 1 when the list is scrolling down, -1 when scrolling up, 0 right after CreateItems.
		/// LateUpdate uses it to choose which end of the list to build first.
		/// </summary>
		private int toward;

		/// <summary>
		/// These inspector values feed the Test methods below; each of those methods does nothing
		/// outside play mode.
		/// </summary>
		public int testNum;
		public int testJumpIndex;
		public float testJumpRate;
		public float testJumpTime;
		public int testJumpPage;

		/// <summary>
		/// Last normalized vertical scroll position, compared with the next one to find the scroll
		/// direction.
		/// </summary>
		private float scrollY;

		private void Init()
		{
			// The null check lets both Awake and CreateItems call Init without subscribing to the
			// scroll event twice.
			if (this.mScrollRect == null)
			{
				if (column < 1)
				{
					column = 1;
				}


				this.mScrollRect = this.GetComponentInParent<ScrollRect>();
				this.mContentTrans = this.mScrollRect.content.GetComponent<RectTransform>();
				this.mViewportTrans = this.mScrollRect.viewport.GetComponent<RectTransform>();


				this.mScrollRect.onValueChanged.AddListener(OnSrollRectChange);

				// The content is stretched across the top with a top-left pivot, so
				// anchoredPosition.y is the scroll offset measured downward from the top.
				this.mContentTrans.anchorMin = new Vector2(0, 1);
				this.mContentTrans.anchorMax = new Vector2(1, 1);
				this.mContentTrans.pivot = new Vector2(0, 1);

				var pos = this.mContentTrans.anchoredPosition;
				pos.y = 0;
				this.mContentTrans.anchoredPosition = pos;

				// The band is stored as (upper edge, lower edge) in content space. With a 500-high
				// viewport and zero offsets it is (0, -500).
				this.defaultShowArea = new Vector2(0 + areaOffset.top, -(this.mViewportTrans.rect.height + areaOffset.bottom));
				this.showArea = this.defaultShowArea;
			}
		}

		void Awake()
		{
			this.Init();
		}

		void TestCreate()
		{
			if (Application.isPlaying && testNum > 0)
			{
				CreateItems(testNum, (idx) =>
				{
					var widget = GetItem(idx);
					if (widget != null)
					{
						var text = widget.GetComponentInChildren<Text>();
						if (text != null)
						{
							text.text = idx.ToString();
						}
					}
				});
			}
		}

		void TestJumpIndex()
		{
			if (Application.isPlaying)
			{
				this.JumpTo(testJumpIndex, testJumpRate, testJumpTime);
			}
		}

		void TestJumpPage()
		{
			if (Application.isPlaying)
			{
				this.JumpPage(testJumpPage, testJumpTime);
			}
		}

		void OnSrollRectChange(Vector2 vector)
		{
			// The first scroll event after CreateItems only records the position, so no stale
			// direction from an earlier list is used.
			if (this.isStart)
			{
				this.isStart = false;
				this.toward = 0;
			}
			else
			{
				// A normalized y that rises means the view is moving toward the top.
				if (vector.y > this.scrollY)
				{
					this.toward = -1;
				}
				else if (vector.y < this.scrollY)
				{
					this.toward = 1;
				}
			}

			scrollY = vector.y;

			this.RefreshShowArea();
			this.CalculateAllFlag();
		}

		void LateUpdate()
		{
			//一帧内会有一些遗漏没显示
			//需要分帧刷新
			//一帧只刷新配置数量个listItem
			if (this.changeFlag)
			{
				var refreshCount = 0;
				var refreshLeft = 0;

				// Cells are visited in the direction of travel, so the ones about to come into
				// view are built first.
				if (this.toward >= 0)
				{
					for (int i = 0; i < mGridList.Count; i++)
					{
						var info = mGridList[i];

						if (info.refreshFlag)
						{
							refreshCount++;

							if (refreshLeft < this.preFrameRefreshNum)
							{
								refreshLeft++;
								this.RefreshItem(info);
							}
						}
					}
				}
				else
				{
					for (int i = mGridList.Count - 1; i >= 0; i--)
					{
						var info = mGridList[i];

						if (info.refreshFlag)
						{
							refreshCount++;

							if (refreshLeft < this.preFrameRefreshNum)
							{
								refreshLeft++;
								this.RefreshItem(info);
							}
						}
					}
				}

				// This leaves the number of flagged cells still waiting. For example, 5 flagged
				// with a limit of 2 builds 2, leaves 3, and keeps changeFlag set for the next
				// frame.
				refreshCount -= refreshLeft;

				if (refreshCount <= 0)
				{
					this.changeFlag = false;
				}
			}

		}

		void CalculateAllFlag()
		{
			for (int i = 0; i < mGridList.Count; i++)
			{
				var info = mGridList[i];

				var shouldRefreshFlag = CheckItemInShowArea(info.x, info.y);
				var hasItem = info.HasItem();

				// A visible but empty cell is only flagged here; LateUpdate builds it later,
				// spread over several frames.
				if (shouldRefreshFlag && !hasItem)
				{
					info.refreshFlag = true;
					this.changeFlag = true;
				}
				else if (!shouldRefreshFlag & hasItem)
				{
					this.RefreshItem(info);
				}
				else
				{
					info.refreshFlag = false;
				}
			}
		}

		void RefreshShowArea()
		{
			// Both band edges are shifted by the content offset. With offset 200 the band (0,
			// -500) becomes (-200, -700).
			var pos = mContentTrans.localPosition.y;
			var tmpArea = new Vector2(this.defaultShowArea.x, this.defaultShowArea.y);
			tmpArea.x -= pos;
			tmpArea.y -= pos;

			// When the content is pulled past the top, pos is negative. The upper edge rises by
			// that amount and the lower edge returns to its default: with pos -50, the band is
			// (50, -500).
			if (pos < 0)
			{
				tmpArea.y -= -pos;
			}
			else if (pos > this.mContentTrans.anchoredPosition.y)
			{
				tmpArea.x += this.mContentTrans.anchoredPosition.y - pos;
			}

			this.showArea = tmpArea;

		}

		void CalculateContentSize(int itemNum)
		{
			var column_ = this.column;

			var itemNum_ = itemNum;

			// Example: 10 cells in 3 columns gives 4 rows. With 100-high cells, 10 spacing and no
			// padding, the height is 4*100 + 3*10 = 430.
			var row = Mathf.Ceil(itemNum_ / (float)column_);

			this.row = (int)row;

			var contentSize = mContentTrans.sizeDelta;
			var height = this.padding.top + row * this.cellSize.y + (row - 1) * this.spacing.y + this.padding.bottom;
			contentSize.y = height;

			this.mContentTrans.sizeDelta = contentSize;
		}

		Vector2 CalculateItemPos(int idx)
		{
			var column_ = this.column;

			var itemPos = Vector2.zero;
			// idx is 1-based, so the ceiling gives the 1-based row and a remainder of 0 means the
			// last column. Example: with 3 columns, idx 4 is row 2, column 1. With 100 cells, 10
			// spacing and no padding, its centre is (50, -160).
			var row = Mathf.Ceil(idx / (float)column_);
			var colomn = idx % column_;
			if (colomn == 0)
			{
				colomn = column_;
			}
			itemPos.x = this.padding.left + (colomn - 1) * (this.cellSize.x + this.spacing.x) + this.cellSize.x / 2;
			itemPos.y = -(this.padding.top + (row - 1) * (this.cellSize.y + this.spacing.y) + this.cellSize.y / 2);

			return itemPos;
		}

		bool CheckItemInShowArea(float posx, float posy)
		{

			var up = posy + this.cellSize.y / 2;
			var down = posy - this.cellSize.y / 2;

			// A cell counts as visible when its top edge or its bottom edge lies between the
			// band's lower and upper edges.
			return (up <= this.showArea.x && up >= this.showArea.y) || (down <= this.showArea.x && down >= this.showArea.y);
		}

		public virtual void CreateItems(int num, Action<int> callback)
		{
			this.refreshCallBack = callback;
			this.CreateItems(num);
		}

		public virtual void CreateItems(int num)
		{
			this.Init();

			this.totalNum = num;
			// Marks the next scroll event as the first one, so the direction is reset to 0.
			this.isStart = true;

			this.CalculateContentSize(this.totalNum);

			//需要对比已有数量
			var offset = num - this.mGridList.Count;

			// When shrinking, surplus entries are removed first and their widgets are pooled.
			// Entries that remain are reset in place by AddItem.
			if (offset < 0)
			{
				//需要减少
				ClearItems(-offset);
			}

			for (int i = 0; i < num; i++)
			{
				this.AddItem(i + 1);
			}

			this.CalculateAllFlag();
		}

		protected virtual void ClearItems(int num)
		{
			for (int i = 0; i < num; i++)
			{
				RemoveItem();
			}
		}

		public virtual VELNOZOWidgetBase GetItem(int idx)
		{
			VELNOZOWidgetBase item = null;
			// Returns null for an index out of range, and also for a cell whose widget is not
			// bound yet because it is not visible.
			if(idx > 0 && idx <= this.mGridList.Count)
			{
				item = this.mGridList[idx - 1].GetItem();
			}

			return item;
		}

		public virtual void RemoveItem()
		{
			var item = this.mGridList.Pop();
			item.RemoveItem(this.mPoolList);
		}

		public virtual void AddItem(int idx)
		{
			// CreateItems calls this in ascending order, so an index past the list size is always
			// the next one to append.
			if (idx > this.mGridList.Count)
			{
				var itemPos = CalculateItemPos(idx);
				var itemData = new ItemData(idx, itemPos.x, itemPos.y, this.cellSize.x, this.cellSize.y);
				this.mGridList.Add(itemData);
			}
			else
			{
				var itemData = this.mGridList[idx - 1];
				var itemPos = CalculateItemPos(idx);

				itemData.Reset(idx, itemPos.x, itemPos.y, this.cellSize.x, this.cellSize.y);

				// A cell that is already populated is rebound or recycled straight away to match
				// its new position.
				if (itemData.HasItem())
				{
					this.RefreshItem(itemData);
				}
			}
		}

		private void BuildItem(ItemData itemData)
		{
			if (!itemData.HasItem())
			{
				VELNOZOWidgetBase item;
				// Pooled widgets are reused before any new one is instantiated under the content.
				if (this.mPoolList.Count > 0)
				{
					item = this.mPoolList.Pop();
					item.gameObject.SetActive(true);


				}
				else
				{
					item = Instantiate(this.mItemPrefab, this.mContentTrans);

				}

				itemData.SetItem(item);
			}
			else
			{

				itemData.RefreshItem();
			}
		}

		private void RefreshItem(ItemData itemData)
		{
			var inShowArea = this.CheckItemInShowArea(itemData.x, itemData.y);
			// Every time a visible cell is built or refreshed, the callback runs so the caller can
			// fill that widget for idx.
			if (inShowArea)
			{
				this.BuildItem(itemData);
				this.CallItem(itemData.idx);
			}
			else
			{
				itemData.RemoveItem(this.mPoolList);
			}

			itemData.refreshFlag = false;
		}

		public virtual void CallItem(int idx)
		{
			this.refreshCallBack?.Invoke(idx);
		}

		public virtual void JumpTo(int idx, float rate, float moveTime)
		{
			if (idx > 0 && idx <= this.mGridList.Count)
			{
				if (rate < 0)
				{
					rate = 0f;
				}
				else if (rate > 1)
				{
					rate = 1f;
				}

				var itemData = this.mGridList[idx - 1];

				// -y - height/2 is the distance from the content top to the cell's top edge. Rate
				// 0 puts that edge at the viewport top and rate 1 puts the cell's bottom at the
				// viewport bottom. Example: y -160, height 100, viewport 500, rate 0.5 gives 110 -
				// 200 = -90, which Move clamps to 0.
				var targetPosY = -itemData.y - itemData.height / 2;
				targetPosY -= (this.mViewportTrans.rect.height - itemData.height) * rate;


				this.Move(targetPosY, moveTime);
			}
		}

		public virtual void JumpPage(int page, float moveTime)
		{
			if (page != 0)
			{
				// Moves by whole viewport heights: a positive page scrolls down and a negative
				// page scrolls up.
				var targetPosY = this.mContentTrans.anchoredPosition.y + page * this.mViewportTrans.rect.height;
				this.Move(targetPosY, moveTime);
			}
		}

		void Move(float moveY, float moveTime)
		{
			// The offset is clamped to the range from 0 to content height minus viewport height.
			if (moveY < 0)
			{
				moveY = 0;
			}
			else
			{
				var maxOffset = this.mContentTrans.sizeDelta.y - this.mViewportTrans.rect.height;

				if (moveY > maxOffset)
				{
					moveY = maxOffset;
				}
			}

			if (moveTime > 0)
			{
				// With a positive duration the content's local y is tweened; otherwise
				// anchoredPosition is set in the same call.
				DOTweenProxyExtensions.DOLocalMoveY(this.mContentTrans.transform, moveY, moveTime).OnComplete(null);
			}
			else
			{
				var pos = this.mContentTrans.anchoredPosition;
				pos.y = moveY;
				this.mContentTrans.anchoredPosition = pos;
			}
		}

	}
}
