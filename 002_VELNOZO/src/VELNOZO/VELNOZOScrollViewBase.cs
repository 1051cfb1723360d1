/*
 * Arranges cloned item widgets in a grid inside a ScrollRect's content. Column and row counts come
 * from the item size, spacing and viewport, and each item is placed by the local position of its
 * center. The order of m_GridList is each item's index: insert, remove, swap and move renumber
 * every item and can reposition them. Init must run before any items are created, since it sets
 * pooling, alignment, touch delegates and the content's top-left anchors that CountPos depends on.
 * Items are created all at once (CreateCrids, with an optional fly-in that Update plays) or in
 * timed batches by a coroutine (DelayCreateGrids). Scroll changes drive the curve arrangement and
 * an index-threshold callback, and drag mode scrolls near the viewport edges and reorders items
 * under the pointer each frame.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace VELNOZO
{
    public class VELNOZOScrollViewBase : MonoBehaviour 
    {
        #region [params]
        /// <summary>
        /// Gap in pixels between neighbouring cells. It is used by CountCol, by the content size
        /// and by every cell position.
        /// </summary>
        public int spacePosX = 10;
        public int spacePosY = 10;
        /// <summary>
        /// Cell size in pixels. CountPos adds half of it because item pivots are centered, so
        /// localPosition is the cell's center.
        /// </summary>
        public int itemWidth = 94;
        public int itemHeight = 94;

        public VELNOZOScrollItemBase slotItem;

        public RectTransform content;
        public RectTransform viewport;
        public ScrollRect scrollRect;

        /// <summary>
        /// Shifts every cell position. SelectItemByIndex subtracts itemOffsetY from its scroll
        /// target so that the target still lines up with the shifted rows.
        /// </summary>
        public int itemOffsetX = 0;
        public int itemOffsetY = 0;

        /// <summary>
        /// Extra pixels added only to the content size in SetContentSize. They do not move any
        /// cell.
        /// </summary>
        public int widthOffset = 0;
        public int hightOffset = 0;

        /// <summary>
        /// When set, CountSize resizes this object's own RectTransform to the content length along
        /// the scroll axis, capped at maxSize when maxSize &gt; 0. It also copies that length into
        /// the LayoutElement's min size.
        /// </summary>
        [Space(10)]
        public bool autoRect = false;
        public float maxSize;

        [Space(10)]
        public bool useCurve = false;
        /// <summary>
        /// Receives items keyed by guid only when useCurve is set. Update and SetStartAniPos call
        /// it during fly animations.
        /// </summary>
        public UIScrollViewArrangement arrangement;

        /// <summary>
        /// Tween duration in seconds for SelectItemByIndex and for the item moves in
        /// MoveRangeGridToIndexPos.
        /// </summary>
        public float scrollDelay = 0.5f;

        /// <summary>
        /// World points that items fly from (enter) or fly to (exit). Without StartAniTransform,
        /// CreateCrids skips the enter animation, and without ExitAniTransform, PlayExitAni does
        /// nothing.
        /// </summary>
        public Transform StartAniTransform;
        public Transform ExitAniTransform;
        public float StartAniCurveTime = 1.0f;

        //操作相机
        public Camera uiCamera;
        /// <summary>
        /// When set, Awake calls Init with centered alignment (0.5), pooling on and no touch
        /// delegates.
        /// </summary>
        public bool bInitOnAwake = false;

        #endregion
        #region [param]
        //开始动画的曲线时间
        protected float mCurStartAniCurveTime;

        //播放开始动画
        protected bool isStartAni;
        /// <summary>
        /// Tells an exit animation apart from an enter animation. Its negation is the first
        /// argument given to eAniDelegate, so true means enter.
        /// </summary>
        protected bool isStartExitAni;

        //开始动画初始渐变组
        protected List<StartAniInfo> mStartAniList = new List<StartAniInfo>();

        /// <summary>
        /// Both start at 1 so that IndexToPos does not divide by zero before CountSize has run.
        /// </summary>
        protected int m_Row = 1;
        protected int m_Col = 1;

        //内容大小
        protected int m_ContentWidth, m_ContentHight;

        //边界计算
        protected float m_LeftBorder, m_TopBorder;

        //是否用缓存池
        protected bool m_UsePool = false;
        //格子排序对齐
        protected float m_Align;

        //格子位置对于类型
        protected readonly List<VELNOZOWidgetBase> m_GridList = new List<VELNOZOWidgetBase>();
        /// <summary>
        /// Deactivated items kept for reuse when m_UsePool is set. GetAGrid takes from it before
        /// instantiating.
        /// </summary>
        protected readonly List<VELNOZOWidgetBase> m_PoolList = new List<VELNOZOWidgetBase>();

        //添加格子延迟生成参数
        protected int m_CreateIndex;
        /// <summary>
        /// True while DelayAddGrids runs. StopGridCreate stops coroutines only when this is set.
        /// </summary>
        protected bool m_IsInDelay;

        //分配uid
        protected int m_IDCount = 0;

        //其他计算
        protected bool m_IsInLayout;
        /// <summary>
        /// Present only if this object has a LayoutElement. Then autoRect also writes the min width
        /// or min height.
        /// </summary>
        protected LayoutElement m_LayoutElement;

        //代理
        protected OnScrollItemTouch_Delegate ePointerClickDelegate;
        protected OnScrollItemTouch_Delegate ePointerLongDelegate;

        /// <summary>
        /// Called as (isEnter, completed). completed is true when Update finishes the animation and
        /// false when CreateCrids or PlayExitAni cuts it short.
        /// </summary>
        protected System.Action<bool, bool> eAniDelegate;

        /// <summary>
        /// Threshold and margin in this object's local space. TriggerScrollEvent compares item
        /// positions against them.
        /// </summary>
        private float scrollEventCheckPos;
        private float scrollEventOffset;
        private System.Action<int> scrollEventCallBack;
        /// <summary>
        /// Starts at 0, so a first computed index of 0 does not fire the callback.
        /// </summary>
        private int currScrollEventIndex = 0;
        private bool activeScrollEventCheck = false;

        //拖拽
        protected bool bActiveDrag;
        /// <summary>
        /// Pixels the content moves per frame while a drag is inside the edge band. The band's
        /// width is checkBorderOffest.
        /// </summary>
        private float dragScrollSpeed = 5;
        private float checkBorderOffest = 50;
        private bool bDraging = false;       
        private Vector3 dragPos;
        /// <summary>
        /// Set by SetDrag and by auto-scrolling, and cleared by UpdateGridIndexAndMove, so a
        /// reorder check runs at most once per frame.
        /// </summary>
        private bool updateDrag = false;
        private VELNOZOScrollItemBase currDragItem;
        #endregion       
        #region [func]

        /// <summary>
        /// Adds an arrangement component only when none is assigned.
        /// </summary>
        private void AddArrangementScript()
        {
            if (arrangement == null)
            {
                arrangement = gameObject.AddComponent<UIScrollViewArrangement>();
            }
        }

        /// <summary>
        /// Registers the scroll listener, notes whether a LayoutElement exists for autoRect, and
        /// falls back to the manager's UI camera when none is assigned.
        /// </summary>
        private void Awake()
        {
            scrollRect.onValueChanged.AddListener(OnScrollValueChanged);

            m_LayoutElement = GetComponent<LayoutElement>();
            m_IsInLayout = m_LayoutElement != null;

            if (uiCamera == null)
            {
                uiCamera = VELNOZOManager.Instance.UICamera;
            }

            if (bInitOnAwake)
            {
                Init(0.5f, true, null, null);
            }
        }

        /// <summary>
        /// Moves each animated item in a straight line from startpos to endpos, keeping the start
        /// z. The factor is elapsed time / StartAniCurveTime, clamped to 1. With StartAniCurveTime
        /// 1, after 0.25 s an item is a quarter of the way there.
        /// </summary>
        private void Update()
        {
            if (isStartAni)
            {
                mCurStartAniCurveTime += Time.deltaTime;
                float factor = mCurStartAniCurveTime / StartAniCurveTime;
                bool bend = factor >= 1f;
                factor = bend ? 1f : factor;

                for (int i = 0; i < mStartAniList.Count; ++i)
                {
                    StartAniInfo info = mStartAniList[i];
                    Vector3 startPosition = info.startpos;
                    Vector3 targetPosition = info.endpos;

                    var distanceX = targetPosition.x - startPosition.x;
                    var distanceY = targetPosition.y - startPosition.y;

                    float tx = distanceX * factor + startPosition.x;
                    float ty = distanceY * factor + startPosition.y;

                    info.obj.transform.localPosition = new Vector3(tx, ty, startPosition.z);
                }
                arrangement.UpdateGridPos(mStartAniList);

                // At the end the list is cleared and the flags are reset, so the next CreateCrids
                // or PlayExitAni starts fresh.
                if (bend)
                {
                    mStartAniList.Clear();
                    eAniDelegate?.Invoke(!isStartExitAni, true);
                    isStartAni = false;
                    isStartExitAni = false;
                    mCurStartAniCurveTime = 0;

                }
            }

            // While a drag is active, this runs every frame: it scrolls toward the drag point and
            // then applies any pending reorder, even if the pointer did not move.
            if (bDraging)
            {
                AutoScrollByPos(dragPos);
                UpdateGridIndexAndMove();
            }
        }
        #endregion
        #region [extend]   
        /// <summary>
        /// Gives sequential ids from 0. They key the arrangement and the animation entries and are
        /// not reused after removal.
        /// </summary>
        protected int GetAGUID()
        {
            return m_IDCount++;
        }
        #endregion
        #region [Move]
        //index->Grid
        public Vector3 IndexToGridPos(int index)
        {
            // Local position of the center of the cell at index.
            Vector2Int xy = IndexToPos(index);
            return CountPos(xy.x, xy.y);
        }

        /// <summary>
        /// Row-major layout: with m_Col 3, index 7 gives x = 7 % 3 = 1 and y = 7 / 3 = 2.
        /// </summary>
        public Vector2Int IndexToPos(int index)
        {
            Vector2Int c = new Vector2Int();
            c.x = index % m_Col;
            c.y = index / m_Col;
            return c;
        }

        /// <summary>
        /// Uses the item's stored index rather than gIndex. The two match because every list change
        /// renumbers the items through RefreshGridsIndex.
        /// </summary>
        public void RefreshGridPos(int gIndex)
        {
            var grid = GetItemWidget(gIndex) as VELNOZOScrollItemBase;
            var pos = IndexToPos(grid.index);
            SetGridPos(grid, pos.x, pos.y);
        }

        /// <summary>
        /// Returns the tween from the item's MoveToPos, so the caller can chain or kill it.
        /// </summary>
        public Lua.TweenerProxy MoveGridToIndexPos(int sIndex, float duration)
        {
            var grid = GetItemWidget(sIndex) as VELNOZOScrollItemBase;
            var pos = IndexToPos(sIndex);
            var dpos = CountPos(pos.x, pos.y);
            return grid.MoveToPos(dpos, duration);
        }

        /// <summary>
        /// CountSize returns early when num equals the current item count. In that case only the
        /// positions are recomputed.
        /// </summary>
        public void ResetContentSize(int num, int col = 0)
        {
            CountSize(num, col);
            RefreshGridsPos();
        }

        public void RefreshGridsPos()
        {
            foreach (var item in m_GridList)
            {
                var grid = item as VELNOZOScrollItemBase;
                var pos = IndexToPos(grid.index);
                SetGridPos(grid, pos.x, pos.y);
            }
        }
        #endregion
        #region [Base]

        /// <summary>
        /// Returns the largest column count whose widths plus gaps fit in width, and at least 1.
        /// With itemWidth 94, spacePosX 10 and width 400: 4 columns need 94*4+10*3 = 406 &gt; 400,
        /// so the result is 3.
        /// </summary>
        private int CountCol(float width)
        {
            int col = 1;
            while (true)
            {
                if (itemWidth * col + spacePosX * (col - 1) > width)
                {
                    /*  
                     *  最大宽度在i列 则取前一列
                     *  所以减1 
                     *  如果是小于1列 则对齐第一列
                     */
                    int curCol = col - 1;
                    return curCol <= 0 ? 1 : curCol;
                }
                col++;
            }
        }

        //自动排序
        public void Init(float align, bool usePool, OnScrollItemTouch_Delegate clickEvent, OnScrollItemTouch_Delegate longTouchEvent)
        {
            m_UsePool = usePool;
            // align is capped at 1. A negative value makes CountSize leave the content position
            // alone.
            m_Align = Mathf.Min(align, 1);
            ePointerClickDelegate = clickEvent;
            ePointerLongDelegate = longTouchEvent;

            // A top-left anchor and pivot make cell positions grow right in x and down in negative
            // y from the content's corner.
            content.anchorMin = new Vector2(0, 1);
            content.anchorMax = new Vector2(0, 1);
            content.pivot = new Vector2(0, 1);
        }

        public void SetPlayAniAction(Action<bool, bool> action)
        {
            eAniDelegate = action;
        }

        /// <summary>
        /// A running animation is first snapped to its end positions and reported with completed =
        /// false. Items below the current count are reused with their existing widgets, extra items
        /// are removed, and creation stops once num items are placed.
        /// </summary>
        public void CreateCrids(int num, int col, bool enterAni = false)
        {
            StopGridCreate();
            if (isStartAni)
            {
                SetStartAniPos();
                mStartAniList.Clear();
                isStartAni = false;
                mCurStartAniCurveTime = 0;
                eAniDelegate?.Invoke(!isStartExitAni, false);
                isStartExitAni = false;
            }

            if (enterAni && StartAniTransform != null)
            {
                isStartAni = true;
            }

            // Sizes must be set before placement because CountPos and the loop bounds read m_Col
            // and m_Row.
            CountSize(num, col);
            RemoveOverflow(num);

            int i = 0;
            for (int y = 0; y < m_Row; ++y)
            {
                for (int x = 0; x < m_Col; ++x)
                {
                    if (i < num)
                    {
                        AddGridAndCountPos(i, x, y);
                    }
                    else
                    {
                        return;
                    }
                    i += 1;
                }
            }
        }

        /// <summary>
        /// Queues every current item to fly from where it is now to ExitAniTransform, converted
        /// into content space. Items stay in m_GridList, and Update animates them and reports
        /// isEnter = false.
        /// </summary>
        public void PlayExitAni()
        {
            if (ExitAniTransform == null)
                return;

            if (isStartAni)
            {
                SetStartAniPos();
                mStartAniList.Clear();
                isStartAni = false;
                mCurStartAniCurveTime = 0;
                eAniDelegate?.Invoke(!isStartExitAni, false);
                isStartExitAni = false;
            }

            for (int i = 0; i < m_GridList.Count; i++)
            {
                var grid = m_GridList[i];
                var exitPos = content.InverseTransformPoint(ExitAniTransform.position);
                mStartAniList.Add(new StartAniInfo() { guid = (grid as VELNOZOScrollItemBase).guid, obj = grid.gameObject, startpos = grid.transform.localPosition, endpos = exitPos });
            }
            isStartAni = true;
            isStartExitAni = true;
        }

        /// <summary>
        /// Stops any earlier batch, sizes the content, trims extra items, then adds the rest sNum
        /// at a time with delay seconds between batches.
        /// </summary>
        public void DelayCreateGrids(int num, int col, float delay, int sNum, bool scroll, bool alignEnd, OnScrollCreateGrid_Delegate onCreateGrid)
        {
            StopGridCreate();
            CountSize(num, col);
            RemoveOverflow(num);
            StartCoroutine(DelayAddGrids(num, delay, sNum, scroll, alignEnd, onCreateGrid));
        }

        /// <summary>
        /// StopAllCoroutines stops every coroutine on this component, not only DelayAddGrids.
        /// </summary>
        public void StopGridCreate()
        {
            if (!m_IsInDelay)
                return;
            m_IsInDelay = false;
            StopAllCoroutines();
        }
        #endregion
        #region [Vaild]
        /// <summary>
        /// Vertical: col comes from the argument or CountCol, and the rows are num / col rounded up
        /// (num 10, col 3 gives 4 rows, 94*4+10*3 = 406 px tall). Horizontal: col &lt;= 0 puts all
        /// items in one row. Otherwise col stays the column count and the rows are num / col
        /// rounded up.
        /// </summary>
        private void CountSize(int num, int col)
        {
            if (num == m_GridList.Count)
                return;

            float scrollWidth = viewport.rect.width;
            float scrollHight = viewport.rect.height;

            int cols = 1;

            if (scrollRect.horizontal)
            {
                if (col <= 0)
                {
                    col = num;
                }
                else
                {
                    cols = num / col;
                    if (num % col > 0)
                    {
                        cols += 1;
                    }
                }
            }
            else
            {
                if (col <= 0)
                {
                    col = CountCol(scrollWidth);
                }
                cols = num / col;
                if (num % col > 0)
                {
                    cols += 1;
                }
            }

            float sumWidth = itemWidth * col + spacePosX * (col - 1);
            float sumHight = itemHeight * cols + spacePosY * (cols - 1);

            // 内容处于对齐状态
            float x = 0;
            float y = 0;
            // Aligns the block in the viewport's free space. For a 400 px viewport, 3 columns (302
            // px) and align 0.5, x = 49, which centers the columns. Writing anchoredPosition here
            // also resets the scroll position.
            if (this.m_Align >= 0)
            {
                // 处理垂直方向对齐
                if (scrollRect.vertical)
                {
                    x = (scrollWidth - sumWidth) * this.m_Align;
                }

                // 处理水平方向对齐
                if (scrollRect.horizontal)
                {
                    y = -(scrollHight - sumHight) * this.m_Align;
                }

                content.anchoredPosition = new Vector2(x, y);
            }

            m_Col = col;
            m_Row = cols;
            SetContentSize();

            if (autoRect)
            {
                RectTransform tr = transform as RectTransform;
                if (scrollRect.horizontal)
                {
                    float width = content.sizeDelta.x;
                    if (maxSize > 0 && width > maxSize)
                    {
                        width = maxSize;
                    }
                    tr.sizeDelta = new Vector2(width, tr.sizeDelta.y);
                    if (m_IsInLayout)
                    {
                        m_LayoutElement.minWidth = width;
                    }
                }
                else
                {
                    float height = content.sizeDelta.y;
                    if (maxSize > 0 && height > maxSize)
                    {
                        height = maxSize;
                    }
                    tr.sizeDelta = new Vector2(tr.sizeDelta.x, height);
                    if (m_IsInLayout)
                    {
                        m_LayoutElement.minHeight = height;
                    }
                }
            }
        }

        /// <summary>
        /// Removes from the end, so the first num items and their widgets survive.
        /// </summary>
        private void RemoveOverflow(int num)
        {
            if (num < m_GridList.Count)
            {
                int overFlow = m_GridList.Count - num;
                for (int i = 0; i < overFlow; i++)
                {
                    RemoveGrid();
                }
            }
        }

        /// <summary>
        /// With scroll set, it scrolls to the next index before each row (vertical) or each item
        /// (horizontal) so new items come into view. It waits after every sNum items, and with sNum
        /// of 1 or less it waits after each one.
        /// </summary>
        private IEnumerator DelayAddGrids(int num, float delayTime, int sNum, bool scroll, bool alignEnd, OnScrollCreateGrid_Delegate onCreateGrid)
        {
            m_IsInDelay = true;
            var delay = new WaitForSeconds(delayTime);
            m_CreateIndex = 0;
            bool bv = scroll && scrollRect.vertical;
            bool bh = scroll && scrollRect.horizontal;
            int count = 0;
            for (int y = 0; y < m_Row; ++y)
            {
                if (bv) SelectItemByIndex(m_CreateIndex, true, false, alignEnd);

                for (int x = 0; x < m_Col; ++x)
                {
                    if (bh) SelectItemByIndex(m_CreateIndex, true, false, alignEnd);
                    // Only breaks the inner loop. The remaining rows then break at once without
                    // adding anything.
                    if (m_CreateIndex >= num) break;                    
                    var grid = AddGridAndCountPos(m_CreateIndex, x, y);
                    onCreateGrid?.Invoke(m_CreateIndex, grid);
                    count += 1;
                    if (count >= sNum)
                    {
                        count = 0;
                        yield return delay;
                    }
                    m_CreateIndex += 1;
                }
            }
            m_IsInDelay = false;
        }

        /// <summary>
        /// During an enter animation the item is put at StartAniTransform's world position. Its
        /// resulting local position is recorded as the start and its cell as the end. Otherwise it
        /// goes straight to its cell.
        /// </summary>
        private VELNOZOWidgetBase AddGridAndCountPos(int index, int x, int y)
        {
            VELNOZOWidgetBase grid = AddGrid(index);
            if (isStartAni)
            {
                grid.transform.position = StartAniTransform.position;
                Vector3 endpos = CountPos(x, y);
                mStartAniList.Add(new StartAniInfo() { guid = (grid as VELNOZOScrollItemBase).guid, obj = grid.gameObject, startpos = grid.transform.localPosition, endpos = endpos });
            }
            else
            {
                SetGridPos(grid, x, y);
            }

            AddToArrangement(grid);
            return grid;
        }

        /// <summary>
        /// Jumps every animated item to its end position. It is used when an animation is cut
        /// short.
        /// </summary>
        protected void SetStartAniPos()
        {
            for (int i = 0; i < mStartAniList.Count; i++)
            {
                var info = mStartAniList[i];
                info.obj.transform.localPosition = info.endpos;
            }
            arrangement.UpdateGridPos(mStartAniList);
        }

        private void AddToArrangement(VELNOZOWidgetBase grid)
        {
            if (useCurve)
            {
                arrangement.AddGrid((grid as VELNOZOScrollItemBase).guid, grid);
            }
        }

        private void SetGridPos(VELNOZOWidgetBase grid, int x, int y)
        {
            grid.transform.localPosition = CountPos(x, y);
        }

        /// <summary>
        /// With the defaults (94 px cells, 10 px gaps, no offsets), x 2 and y 1 give a corner at
        /// (208, -104) and a center at (255, -151).
        /// </summary>
        private Vector3 CountPos(int x, int y)
        {
            float posx = (itemWidth + spacePosX) * x + itemOffsetX;
            float posy = -(spacePosY + itemHeight) * y + itemOffsetY;
            return new Vector3(posx + itemWidth * 0.5f, posy - itemHeight * 0.5f);
        }


        //Grid
        public List<VELNOZOWidgetBase> GetGridWidgetList()
        {
            return m_GridList;
        }

        /// <summary>
        /// Reuses the widget already at index. Otherwise it appends a new one tagged with index,
        /// which matches its list position only when index equals the current count.
        /// </summary>
        public virtual VELNOZOWidgetBase AddGrid(int index)
        {
            VELNOZOWidgetBase grid;
            if (index < m_GridList.Count)
            {
                grid = m_GridList[index];
            }
            else
            {
                grid = GetAGrid();
                (grid as VELNOZOScrollItemBase).index = index;
                m_GridList.Add(grid);
            }
            return grid;
        }

        /// <summary>
        /// Pooled items come back active and keep the delegates, guid and drag setup from their
        /// first creation. New items are instantiated under content, wired to this view, given a
        /// fresh guid and centered anchors, and get drag events if drag mode is on.
        /// </summary>
        public VELNOZOWidgetBase GetAGrid()
        {
            VELNOZOWidgetBase grid;
            if (m_UsePool && m_PoolList.Count > 0)
            {
                grid = m_PoolList.Pop();
                grid.gameObject.SetActive(true);
            }
            else
            {
                grid = GameObject.Instantiate(slotItem, content);
                grid.gameObject.SetActive(true);
                var item = grid as VELNOZOScrollItemBase;
                item.Init(this);
                item.SetClickEvent(ePointerClickDelegate);
                item.SetLongTouchEvent(ePointerLongDelegate);
                item.guid = GetAGUID();

                if (bActiveDrag)
                {
                    item.AddDragEvent();
                }

                RectTransform rect = item.transform as RectTransform;
                rect.anchorMin = new Vector2(0.5f, 0.5f);
                rect.anchorMax = new Vector2(0.5f, 0.5f);
                rect.pivot = new Vector2(0.5f, 0.5f);
            }
            return grid;
        }

        /// <summary>
        /// Removes the last item.
        /// </summary>
        public virtual void RemoveGrid()
        {
            VELNOZOWidgetBase grid = m_GridList.Pop();
            RemoveGrid(grid);
        }

        /// <summary>
        /// Unregisters the item from the arrangement by guid, then either deactivates it into the
        /// pool or destroys it.
        /// </summary>
        protected void RemoveGrid(VELNOZOWidgetBase widget)
        {
            if (useCurve)
            {
                arrangement.RemoveGrid((widget as VELNOZOScrollItemBase).guid);
            }
            if (m_UsePool)
            {
                widget.gameObject.SetActive(false);                
                m_PoolList.Add(widget);
            }
            else
            {
                Destroy(widget.gameObject);
            }
        }

        /// <summary>
        /// Inserts a new item at index and renumbers all items. Content size is not recomputed, and
        /// positions change only if refreshPos is set.
        /// </summary>
        public void AddGridToIndex(int index, bool refreshPos)
        {
            var grid = GetAGrid() as VELNOZOScrollItemBase;
            grid.index = index;
            m_GridList.Insert(index, grid);
            AddToArrangement(grid);

            RefreshGridsIndex();

            if (refreshPos)
            {
                RefreshGridsPos();
            }
        }

        /// <summary>
        /// Removes the item at index, renumbers the rest down by one, and leaves the content size
        /// unchanged.
        /// </summary>
        public void RemoveGridByIndex(int index, bool refreshPos)
        {
            var grid = m_GridList[index] as VELNOZOScrollItemBase;
            m_GridList.RemoveAt(index);
            RemoveGrid(grid);

            RefreshGridsIndex();

            if (refreshPos)
            {
                RefreshGridsPos();
            }
        }

        public void ExchangeGridIndex(int sIndex, int dIndex, bool refreshPos)
        {
            var temp = m_GridList[sIndex];
            m_GridList[sIndex] = m_GridList[dIndex];
            m_GridList[dIndex] = temp;

            RefreshGridsIndex();

            if (refreshPos)
            {
                RefreshGridsPos();
            }
        }

        /// <summary>
        /// Remove then insert: moving from 1 to 4 puts that item at 4 and shifts the items at 2..4
        /// to 1..3.
        /// </summary>
        public void MoveGridIndex(int sIndex, int dIndex, bool refreshPos)
        {
            var temp = m_GridList[sIndex];
            m_GridList.RemoveAt(sIndex);
            m_GridList.Insert(dIndex, temp);

            RefreshGridsIndex();

            if (refreshPos)
            {
                RefreshGridsPos();
            }
        }

        /// <summary>
        /// Makes each item's index equal its list position, which other methods rely on.
        /// </summary>
        private void RefreshGridsIndex()
        {
            int i = 0;
            foreach (var item in m_GridList)
            {
                var grid = item as VELNOZOScrollItemBase;
                grid.index = i;
                ++i;
            }
        }

        //滚动
        public void SelectItemByIndex(int index, bool animation, bool invokeAction, bool alignEnd = false)
        {
            int order = index + 1;
            var pos = content.anchoredPosition;

            float endx = pos.x;
            float endy = pos.y;

            if (scrollRect.vertical)
            {
                if (content.rect.height > viewport.rect.height)
                {
                    int lineIndex = order / m_Col;
                    if (order % m_Col > 0)
                        lineIndex += 1;
                    lineIndex -= 1;

                    endy = (itemHeight + spacePosY) * lineIndex - itemOffsetY;
                    if (alignEnd)
                    {
                        endy -= (viewport.rect.height - itemHeight);
                    }

                    if (endy > m_TopBorder)
                    {
                        endy = m_TopBorder;
                    }
                    else if (endy < 0)
                    {
                        endy = 0;
                    }
                }
            }

            // Uses the index itself as the column, which fits the one-row layout that CountSize
            // builds when col <= 0. It is clamped to [m_LeftBorder, 0] and is skipped when the
            // content fits the viewport.
            if (scrollRect.horizontal)
            {
                if (content.rect.width > viewport.rect.width)
                {
                    int lineIndex = order - 1;
                    endx = -(itemOffsetX + (itemWidth + spacePosX) * lineIndex);
                    if (alignEnd)
                    {
                        endx += (viewport.rect.width - itemWidth);
                    }
                    if (endx < m_LeftBorder)
                    {
                        endx = m_LeftBorder;
                    }
                    else if (endx > 0)
                    {
                        endx = 0;
                    }
                }
            }

            if (animation)
            {
                content.DOAnchorPos(new Vector2(endx, endy), scrollDelay);
            }
            else
            {
                content.anchoredPosition = new Vector2(endx, endy);
            }
            // Runs the scroll handlers immediately, before any tween has moved the content.
            HandleScrollValueChanged();
            // invokeAction fakes a click on the target item, with PointerEventOrigin.Invoke as the
            // origin.
            if (invokeAction)
            {
                (m_GridList[index] as VELNOZOScrollItemBase).ePointerClickDelegate?.Invoke((int)PointerEventOrigin.Invoke, index);
            }
        }

        //通过坐标盯住一个item
        public void AutoScrollByPos(Vector3 pos)
        {
            Vector3 viewpos = viewport.InverseTransformPoint(pos);

            var anchorPos = content.anchoredPosition;

            float w2 = viewport.rect.width * 0.5f;
            float h2 = viewport.rect.height * 0.5f;

            bool isAuto = false;

            float endy = anchorPos.y;

            if (scrollRect.vertical)
            {
                if (content.rect.height > viewport.rect.height)
                {
                    float topBorder = h2 - checkBorderOffest;
                    float bottomBorder = -h2 + checkBorderOffest;

                    if (viewpos.y > topBorder)
                    {
                        endy -= dragScrollSpeed;
                        isAuto = true;
                    }
                    else if (viewpos.y < bottomBorder)
                    {
                        endy += dragScrollSpeed;
                        isAuto = true;
                    }

                    if (endy > m_TopBorder)
                    {
                        endy = m_TopBorder;
                        isAuto = false;
                    }
                    else if (endy < 0)
                    {
                        endy = 0;
                        isAuto = false;
                    }
                }
            }

            float endx = anchorPos.x;

            if (scrollRect.horizontal)
            {
                if (content.rect.width > viewport.rect.width)
                {
                    float leftBorder = -w2 + checkBorderOffest;
                    float rightBorder = w2 - checkBorderOffest;

                    if (viewpos.x > rightBorder)
                    {
                        endx -= dragScrollSpeed;
                        isAuto = true;
                    }
                    else if (viewpos.x < leftBorder)
                    {
                        endx += dragScrollSpeed;
                        isAuto = true;
                    }

                    if (endx < m_LeftBorder)
                    {
                        endx = m_LeftBorder;
                        isAuto = false;
                    }
                    else if (endx > 0)
                    {
                        endx = 0;
                        isAuto = false;
                    }
                }
            }

            // 将内容挪动到相应的位置
            content.anchoredPosition = new Vector2(endx, endy);

            // Asks for a reorder check even if the pointer did not move, since the content moved
            // under it.
            if (isAuto)
            {
                updateDrag = true;
            }
        }
        #endregion
        #region [event]

        /// <summary>
        /// Returns null when index is at or past the item count.
        /// </summary>
        public VELNOZOWidgetBase GetItemWidget(int index)
        {
            if (m_GridList.Count > index)
            {
                return m_GridList[index];
            }
            return null;
        }

        /// <summary>
        /// m_LeftBorder is the lowest x the content may scroll to and m_TopBorder the highest y.
        /// For example, content 406 px tall in a 300 px viewport gives m_TopBorder 106.
        /// </summary>
        public virtual void SetContentSize()
        {
            m_ContentWidth = itemWidth * m_Col + spacePosX * (m_Col - 1) + widthOffset;
            m_ContentHight = itemHeight * m_Row + spacePosY * (m_Row - 1) + hightOffset;
            m_LeftBorder = viewport.rect.width - m_ContentWidth;
            m_TopBorder = m_ContentHight - viewport.rect.height;

            content.sizeDelta = new Vector2(m_ContentWidth, m_ContentHight);
        }

        /// <summary>
        /// Has an effect only in curve mode. It lets the arrangement reposition or rescale items
        /// for the new scroll offset.
        /// </summary>
        protected void UpdateAllGridPos()
        {
            //改变格子缩放
            if (useCurve)
            {
                arrangement.UpdateAllGridPos();
            }
        }

        public virtual void OnScrollValueChanged(Vector2 pos)
        {
            HandleScrollValueChanged();
        }

        protected void HandleScrollValueChanged()
        {
            UpdateAllGridPos();
            TriggerScrollEvent();
        }

        /// <summary>
        /// Turns on the threshold callback. Nothing fires until the next scroll change or
        /// SelectItemByIndex.
        /// </summary>
        public void InitScrollEvent(float checkPos, float offset, Action<int> callback)
        {
            scrollEventCheckPos = checkPos;
            scrollEventOffset = offset;
            scrollEventCallBack = callback;
            activeScrollEventCheck = true;
        }

        /// <summary>
        /// Walks items in list order and takes the index of the last one that has not yet crossed
        /// the check line (x + offset &gt;= checkPos horizontally, y - offset &lt;= checkPos
        /// vertically). If the first item has already crossed, the result is 0. The callback fires
        /// only when the index changes.
        /// </summary>
        public void TriggerScrollEvent()
        {
            if (!activeScrollEventCheck) 
                return;

            bool bh = scrollRect.horizontal;
            int scrollEventIndex = 0; // 默认是0

            if (bh)
            {
                foreach (var widget in m_GridList)
                {
                    //转换到滚动框对象
                    Vector3 localPos = base.transform.InverseTransformPoint(widget.transform.position);
                    if(localPos.x + scrollEventOffset >= scrollEventCheckPos)
                    {
                        break;
                    }
                    scrollEventIndex = (widget as VELNOZOScrollItemBase).index;
                }

            }
            else
            {
                foreach (var widget in m_GridList)
                {
                    //转换到滚动框对象
                    Vector3 localPos = base.transform.InverseTransformPoint(widget.transform.position);
                    if(localPos.y - scrollEventOffset <= scrollEventCheckPos)
                    {
                        break;
                    }
                    scrollEventIndex = (widget as VELNOZOScrollItemBase).index;
                }
            }
            if(scrollEventIndex != currScrollEventIndex)
            {
                currScrollEventIndex = scrollEventIndex;            
                scrollEventCallBack(scrollEventIndex);
            }
        }


        #endregion
        #region [other]

        //通过世界坐标找到所在的item
        public int SelectItemByPos(Vector3 pos)
        {
            //得roect局部坐标
            Vector3 lpos = content.transform.InverseTransformPoint(pos);

            foreach (var widget in m_GridList)
            {
                var grid = widget as VELNOZOScrollItemBase;
                if (grid.IsInRect(lpos))
                {
                    return grid.index;
                }
            }
            return -1;
        }

        /// <summary>
        /// Tweens each item with an index in [start, end], except ignore, to its cell over
        /// scrollDelay.
        /// </summary>
        public void MoveRangeGridToIndexPos(int start, int end, int ignore = -1)
        {
            foreach (var item in m_GridList)
            {
                var grid = item as VELNOZOScrollItemBase;
                int gId = grid.index;
                if (gId >= start && gId <= end && gId != ignore)
                {
                    MoveGridToIndexPos(grid.index, scrollDelay);
                }
            }
        }

        //更新拖拽位置
        public void UpdateGridIndexAndMove()
        {
            if (updateDrag)
            {
                updateDrag = false;

                currDragItem.SetToDragPos(dragPos);

                int index = SelectItemByPos(dragPos);
                if (index >= 0)
                {
                    if (index != currDragItem.index)
                    {
                        int sIndex = currDragItem.index;
                        MoveGridIndex(sIndex, index, false);

                        int sortStar = Mathf.Min(sIndex, index);
                        int sortEnd = Mathf.Max(sIndex, index);
                        MoveRangeGridToIndexPos(sortStar, sortEnd, currDragItem.index);
                    }
                }
            }
        }
        #endregion
        #region [Drag]


        /// <summary>
        /// Adds or removes drag handlers on all current items. Items created later pick them up in
        /// GetAGrid via bActiveDrag. Speed and border are updated only when enabling.
        /// </summary>
        public void SetGridDragActive(bool bActive, float scrollSpeed = 5, float borderOffset = 50, OnScrollItemTouch_Delegate dragDelegate = null)
        {
            this.bActiveDrag = bActive;

            if (bActive)
            {
                this.dragScrollSpeed = scrollSpeed;
                this.checkBorderOffest = borderOffset;
                this.eDragDelegate = dragDelegate;
                foreach (var item in m_GridList)
                {
                    var grid = item as VELNOZOScrollItemBase;
                    grid.AddDragEvent();
                }
            }
            else
            {
                this.eDragDelegate = null;
                foreach (var item in m_GridList)
                {
                    var grid = item as VELNOZOScrollItemBase;
                    grid.RemoveDragEvent();
                }
            }
        }

        public OnScrollItemTouch_Delegate eDragDelegate { get; protected set; }

        /// <summary>
        /// Update auto-scrolls and reorders only between BeginDrag and EndDrag.
        /// </summary>
        public void BeginDrag()
        {
            bDraging = true;
        }


        public void EndDrag()
        {
            bDraging = false;
        }

        /// <summary>
        /// Records the latest world drag position and item, and asks for a reorder check on the
        /// next frame.
        /// </summary>
        public void SetDrag(Vector3 pos, VELNOZOScrollItemBase item)
        {
            dragPos = pos;
            currDragItem = item;
            updateDrag = true;
        }

        /// <summary>
        /// An out-of-range index is ignored here. GetMarkId returns 0 for one, and GetIndexByMarkId
        /// returns the first match or -1.
        /// </summary>
        public void SetMarkId(int index, int id)
        {
            if (m_GridList.Count > index)
            {
                var item = m_GridList[index] as VELNOZOScrollItemBase;
                item.markId = id;
            }
        }

        public int GetMarkId(int index)
        {
            if (m_GridList.Count > index)
            {
                var item = m_GridList[index] as VELNOZOScrollItemBase;
                return item.markId;
            }
            return 0;
        }

        public int GetIndexByMarkId(int id)
        {
            foreach (var item in m_GridList)
            {
                var grid = item as VELNOZOScrollItemBase;
                if (grid.markId == id)
                {
                    return grid.index;
                }
            }
            return -1;
        }


        #endregion

        /// <summary>
        /// Stops a batch creation still in progress when the view is destroyed.
        /// </summary>
        private void OnDestroy()
        {
            StopGridCreate();
        }
    }
}
