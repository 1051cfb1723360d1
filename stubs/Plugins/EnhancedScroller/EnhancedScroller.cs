// Stand-in for EnhancedScroller's core (EnhancedScroller, its delegate interface and delegates),
// with the game's additions (jump completion, auto move, refresh events): a virtualizing list on
// a ScrollRect. It asks its delegate for the count and the sizes, lays the cells out one after the
// other (with `spacing`) in the ScrollRect's content, and keeps cell views only for the visible
// range: cells that scroll out are recycled, by cellIdentifier, for the delegate's next
// GetCellView. Jumps tween the position linearly over their time.
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace EnhancedUI.EnhancedScroller
{
    public interface IEnhancedScrollerDelegate
    {
        int GetNumberOfCells(EnhancedScroller scroller);
        float GetCellViewSize(EnhancedScroller scroller, int dataIndex);
        EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex);
    }

    public delegate void CellViewVisibilityChangedDelegate(EnhancedScrollerCellView cellView);
    public delegate void ScrollerScrolledDelegate(EnhancedScroller scroller, Vector2 val, float scrollPosition);
    public delegate void ScrollerScrollingChangedDelegate(EnhancedScroller scroller, bool scrolling);

    [Serializable]
    public partial class CellViewVisibilityChangedEvent : UnityEvent<EnhancedScrollerCellView> { }

    [RequireComponent(typeof(ScrollRect))]
    public partial class EnhancedScroller : MonoBehaviour, IBeginDragHandler
    {
        public enum ScrollDirectionEnum
        {
            Vertical,
            Horizontal
        }

        // Any type other than immediate moves linearly.
        public enum TweenType
        {
            immediate,
        }

        public ScrollDirectionEnum scrollDirection;
        public float spacing;

        public CellViewVisibilityChangedDelegate cellViewVisibilityChanged;
        public ScrollerScrolledDelegate scrollerScrolled;
        public ScrollerScrollingChangedDelegate scrollerScrollingChanged;
        public Action allCellViewRefreshFinish;
        public UnityEvent scrollerDataRefreshFinish = new UnityEvent();
        public CellViewVisibilityChangedEvent cellViewVisibilityChangedEvent = new CellViewVisibilityChangedEvent();

        public bool IsJumpToDataIndex;
        public Action jumpToDataIndexCompleteCallback;

        IEnhancedScrollerDelegate m_Delegate;
        ScrollRect m_ScrollRect;
        float[] m_Sizes = new float[0];
        float[] m_Offsets = new float[0];
        float m_ContentSize;
        int m_Start;
        int m_End = -1;
        readonly SmallList<EnhancedScrollerCellView> m_Active = new SmallList<EnhancedScrollerCellView>();
        readonly SmallList<EnhancedScrollerCellView> m_Recycled = new SmallList<EnhancedScrollerCellView>();
        bool m_Scrolling;
        float m_LastPosition;

        bool m_Tweening;
        float m_TweenFrom;
        float m_TweenTo;
        float m_TweenTime;
        float m_TweenElapsed;
        Action m_TweenComplete;

        bool m_AutoMoving;
        float m_AutoSpeed;
        float m_AutoStep;
        bool m_AutoForward;
        bool m_AutoVertical;
        bool m_AutoReset;
        float m_AutoPending;

        public IEnhancedScrollerDelegate Delegate
        {
            get { return m_Delegate; }
            set { m_Delegate = value; }
        }

        public ScrollRect ScrollRect
        {
            get
            {
                if (m_ScrollRect == null)
                {
                    m_ScrollRect = GetComponent<ScrollRect>();
                }
                return m_ScrollRect;
            }
        }

        public int StartCellViewIndex
        {
            get { return m_Start; }
        }

        public int EndCellViewIndex
        {
            get { return m_End; }
        }

        // How far the content can move: its size beyond the view's.
        public float ScrollSize
        {
            get { return Mathf.Max(0f, m_ContentSize - ViewSize); }
        }

        // The distance from the content's start to the view's start.
        public float ScrollPosition
        {
            get
            {
                RectTransform content = Content;
                if (content == null)
                {
                    return 0f;
                }
                return scrollDirection == ScrollDirectionEnum.Vertical ? content.anchoredPosition.y : -content.anchoredPosition.x;
            }
            set
            {
                RectTransform content = Content;
                if (content == null)
                {
                    return;
                }
                float position = Mathf.Clamp(value, 0f, ScrollSize);
                content.anchoredPosition = scrollDirection == ScrollDirectionEnum.Vertical
                    ? new Vector2(content.anchoredPosition.x, position)
                    : new Vector2(-position, content.anchoredPosition.y);
                UpdateVisible();
            }
        }

        RectTransform Content
        {
            get { return ScrollRect != null ? ScrollRect.content : null; }
        }

        float ViewSize
        {
            get
            {
                RectTransform view = ScrollRect != null && ScrollRect.viewport != null ? ScrollRect.viewport : (RectTransform)transform;
                return scrollDirection == ScrollDirectionEnum.Vertical ? view.rect.height : view.rect.width;
            }
        }

        void Awake()
        {
            // Cells are laid out in the ScrollRect's existing content here; EnhancedScroller
            // itself replaces that content with a new Container object that holds a layout group
            // and padder objects.
            ScrollRect scrollRect = ScrollRect;
            if (scrollRect == null)
            {
                return;
            }
            scrollRect.horizontal = scrollDirection == ScrollDirectionEnum.Horizontal;
            scrollRect.vertical = scrollDirection == ScrollDirectionEnum.Vertical;
            scrollRect.onValueChanged.AddListener(OnScrollValueChanged);
        }

        void OnDestroy()
        {
            if (m_ScrollRect != null)
            {
                m_ScrollRect.onValueChanged.RemoveListener(OnScrollValueChanged);
            }
        }

        // Asks the delegate again for the count and sizes, puts the view at scrollPositionFactor
        // (0 start, 1 end) of the scrollable length, and rebuilds the visible cells.
        public void ReloadData(float scrollPositionFactor = 0f)
        {
            for (int i = m_Active.Count - 1; i >= 0; --i)
            {
                Recycle(m_Active[i]);
            }
            m_Active.Clear();
            m_Start = 0;
            m_End = -1;
            int count = m_Delegate != null ? m_Delegate.GetNumberOfCells(this) : 0;
            m_Sizes = new float[count];
            m_Offsets = new float[count];
            float offset = 0f;
            for (int i = 0; i < count; ++i)
            {
                m_Sizes[i] = m_Delegate.GetCellViewSize(this, i);
                m_Offsets[i] = offset;
                offset += m_Sizes[i] + (i < count - 1 ? spacing : 0f);
            }
            m_ContentSize = offset;
            LayoutContent();
            ScrollPosition = scrollPositionFactor * ScrollSize;
            m_LastPosition = ScrollPosition;
            UpdateVisible();
            scrollerDataRefreshFinish.Invoke();
            if (allCellViewRefreshFinish != null)
            {
                allCellViewRefreshFinish();
            }
        }

        public void RefreshActiveCellViews()
        {
            for (int i = 0; i < m_Active.Count; ++i)
            {
                m_Active[i].RefreshCellView();
            }
            if (allCellViewRefreshFinish != null)
            {
                allCellViewRefreshFinish();
            }
        }

        // A recycled view made from the same prefab (same cellIdentifier), else a new copy.
        public EnhancedScrollerCellView GetCellView(EnhancedScrollerCellView cellPrefab)
        {
            EnhancedScrollerCellView cellView = null;
            for (int i = 0; i < m_Recycled.Count; ++i)
            {
                if (m_Recycled[i].cellIdentifier == cellPrefab.cellIdentifier)
                {
                    cellView = m_Recycled[i];
                    m_Recycled.RemoveAt(i);
                    break;
                }
            }
            if (cellView == null)
            {
                GameObject go = Instantiate(cellPrefab.gameObject);
                cellView = go.GetComponent<EnhancedScrollerCellView>();
                cellView.transform.SetParent(Content, false);
            }
            cellView.gameObject.SetActive(true);
            return cellView;
        }

        public EnhancedScrollerCellView GetActiveCellView(int dataIndex)
        {
            for (int i = 0; i < m_Active.Count; ++i)
            {
                if (m_Active[i].dataIndex == dataIndex)
                {
                    return m_Active[i];
                }
            }
            return null;
        }

        public SmallList<EnhancedScrollerCellView> GetActiveCellView()
        {
            return m_Active;
        }

        // The index of the cell at `position` along the content (the last one past the end).
        public int GetCellViewIndexAtPosition(float position)
        {
            for (int i = 0; i < m_Offsets.Length; ++i)
            {
                if (position < m_Offsets[i] + m_Sizes[i] + spacing)
                {
                    return i;
                }
            }
            return m_Offsets.Length - 1;
        }

        // Moves the view so that the cell's point at cellOffset (0 its start, 1 its end) meets the
        // view's point at scrollerOffset, at once or over tweenTime; jumpComplete follows.
        public void JumpToDataIndex(int dataIndex, float scrollerOffset = 0f, float cellOffset = 0f, bool useSpacing = true,
            TweenType tweenType = TweenType.immediate, float tweenTime = 0f, Action jumpComplete = null)
        {
            if (m_Offsets.Length == 0)
            {
                if (jumpComplete != null)
                {
                    jumpComplete();
                }
                return;
            }
            dataIndex = Mathf.Clamp(dataIndex, 0, m_Offsets.Length - 1);
            float cellStart = m_Offsets[dataIndex] - (useSpacing && dataIndex > 0 ? spacing : 0f);
            float target = cellStart + cellOffset * m_Sizes[dataIndex] - scrollerOffset * ViewSize;
            target = Mathf.Clamp(target, 0f, ScrollSize);
            if (tweenType == TweenType.immediate || tweenTime <= 0f)
            {
                ScrollPosition = target;
                if (jumpComplete != null)
                {
                    jumpComplete();
                }
                return;
            }
            m_Tweening = true;
            m_TweenFrom = ScrollPosition;
            m_TweenTo = target;
            m_TweenTime = tweenTime;
            m_TweenElapsed = 0f;
            m_TweenComplete = jumpComplete;
        }

        public void JumpToDataIndexComplete()
        {
            IsJumpToDataIndex = false;
            Action callback = jumpToDataIndexCompleteCallback;
            jumpToDataIndexCompleteCallback = null;
            if (callback != null)
            {
                callback();
            }
        }

        // Scrolls by itself at `speed` units a second, in jumps of `step` units (0: smoothly),
        // towards the end (forward) or the start; `vertical` names the axis, so a list along the
        // other axis does not move. At the end it starts again from the other end when isReset,
        // else it stops.
        public void AutoMoveStart(float speed, float step, bool forward, bool vertical, bool isReset)
        {
            m_AutoMoving = true;
            m_AutoSpeed = speed;
            m_AutoStep = step;
            m_AutoForward = forward;
            m_AutoVertical = vertical;
            m_AutoReset = isReset;
            m_AutoPending = 0f;
        }

        public void AutoMoveEnd()
        {
            m_AutoMoving = false;
        }

        public void OnBeginDrag(PointerEventData eventData)
        {
            m_Tweening = false;
            SetScrolling(true);
        }

        // The scrolling state follows the content's movement (LateUpdate), so a drag's end changes nothing here.
        public void OnEndDrag(PointerEventData eventData)
        {
        }

        void Update()
        {
            if (m_Tweening)
            {
                m_TweenElapsed += Time.unscaledDeltaTime;
                float t = Mathf.Clamp01(m_TweenElapsed / m_TweenTime);
                ScrollPosition = Mathf.Lerp(m_TweenFrom, m_TweenTo, t);
                if (t >= 1f)
                {
                    m_Tweening = false;
                    Action complete = m_TweenComplete;
                    m_TweenComplete = null;
                    if (complete != null)
                    {
                        complete();
                    }
                }
            }
            if (m_AutoMoving && m_AutoVertical == (scrollDirection == ScrollDirectionEnum.Vertical))
            {
                AutoMove();
            }
        }

        void AutoMove()
        {
            m_AutoPending += m_AutoSpeed * Time.deltaTime;
            float move = m_AutoStep > 0f ? Mathf.Floor(m_AutoPending / m_AutoStep) * m_AutoStep : m_AutoPending;
            if (move <= 0f)
            {
                return;
            }
            m_AutoPending -= move;
            float position = ScrollPosition + (m_AutoForward ? move : -move);
            if (position > ScrollSize || position < 0f)
            {
                if (!m_AutoReset)
                {
                    m_AutoMoving = false;
                    ScrollPosition = position;
                    return;
                }
                position = m_AutoForward ? 0f : ScrollSize;
            }
            ScrollPosition = position;
        }

        void LateUpdate()
        {
            float position = ScrollPosition;
            bool moving = position != m_LastPosition || (ScrollRect != null && ScrollRect.velocity != Vector2.zero) || m_Tweening;
            m_LastPosition = position;
            SetScrolling(moving);
        }

        void SetScrolling(bool scrolling)
        {
            if (m_Scrolling == scrolling)
            {
                return;
            }
            m_Scrolling = scrolling;
            if (scrollerScrollingChanged != null)
            {
                scrollerScrollingChanged(this, scrolling);
            }
        }

        void OnScrollValueChanged(Vector2 value)
        {
            if (scrollerScrolled != null)
            {
                scrollerScrolled(this, value, ScrollPosition);
            }
            UpdateVisible();
        }

        // The content runs from its start edge (top, or left) as long as the cells are.
        void LayoutContent()
        {
            RectTransform content = Content;
            if (content == null)
            {
                return;
            }
            if (scrollDirection == ScrollDirectionEnum.Vertical)
            {
                content.anchorMin = new Vector2(0f, 1f);
                content.anchorMax = new Vector2(1f, 1f);
                content.pivot = new Vector2(0.5f, 1f);
                content.sizeDelta = new Vector2(0f, m_ContentSize);
            }
            else
            {
                content.anchorMin = new Vector2(0f, 0f);
                content.anchorMax = new Vector2(0f, 1f);
                content.pivot = new Vector2(0f, 0.5f);
                content.sizeDelta = new Vector2(m_ContentSize, 0f);
            }
        }

        // Recycles the views that left the view and asks the delegate for the ones that came in.
        void UpdateVisible()
        {
            if (m_Delegate == null || Content == null)
            {
                return;
            }
            int start = 0;
            int end = -1;
            if (m_Offsets.Length > 0)
            {
                float from = ScrollPosition;
                float to = from + ViewSize;
                start = GetCellViewIndexAtPosition(from);
                end = start;
                while (end + 1 < m_Offsets.Length && m_Offsets[end + 1] < to)
                {
                    end++;
                }
            }
            if (start == m_Start && end == m_End)
            {
                return;
            }
            for (int i = m_Active.Count - 1; i >= 0; --i)
            {
                EnhancedScrollerCellView cellView = m_Active[i];
                if (cellView.cellIndex < start || cellView.cellIndex > end)
                {
                    m_Active.RemoveAt(i);
                    Recycle(cellView);
                }
            }
            for (int i = start; i <= end; ++i)
            {
                if (i < m_Start || i > m_End)
                {
                    AddCellView(i);
                }
            }
            m_Start = start;
            m_End = end;
        }

        void AddCellView(int index)
        {
            EnhancedScrollerCellView cellView = m_Delegate.GetCellView(this, index, index);
            if (cellView == null)
            {
                return;
            }
            cellView.cellIndex = index;
            cellView.dataIndex = index;
            cellView.active = true;
            RectTransform rect = cellView.transform as RectTransform;
            if (cellView.transform.parent != Content)
            {
                cellView.transform.SetParent(Content, false);
            }
            if (rect != null)
            {
                if (scrollDirection == ScrollDirectionEnum.Vertical)
                {
                    rect.anchorMin = new Vector2(0f, 1f);
                    rect.anchorMax = new Vector2(1f, 1f);
                    rect.pivot = new Vector2(0.5f, 1f);
                    rect.sizeDelta = new Vector2(0f, m_Sizes[index]);
                    rect.anchoredPosition = new Vector2(0f, -m_Offsets[index]);
                }
                else
                {
                    rect.anchorMin = new Vector2(0f, 0f);
                    rect.anchorMax = new Vector2(0f, 1f);
                    rect.pivot = new Vector2(0f, 0.5f);
                    rect.sizeDelta = new Vector2(m_Sizes[index], 0f);
                    rect.anchoredPosition = new Vector2(m_Offsets[index], 0f);
                }
            }
            m_Active.Add(cellView);
            VisibilityChanged(cellView);
        }

        void Recycle(EnhancedScrollerCellView cellView)
        {
            cellView.active = false;
            // Recycled views are only deactivated in place here; EnhancedScroller itself moves
            // them under a separate, inactive Recycled Cells object.
            cellView.gameObject.SetActive(false);
            m_Recycled.Add(cellView);
            VisibilityChanged(cellView);
        }

        void VisibilityChanged(EnhancedScrollerCellView cellView)
        {
            if (cellViewVisibilityChanged != null)
            {
                cellViewVisibilityChanged(cellView);
            }
            cellViewVisibilityChangedEvent.Invoke(cellView);
        }
    }
}
