/*
 * Runs a scroll view of main items where clicking one opens a strip of sub items directly after
 * it, pushing the later main items aside with DOTween animations. Clicking the same item again
 * collapses the strip, and clicking another item collapses the open strip and then opens a new
 * one. OnItemClick chooses the case. The expand path scrolls the content so the clicked item lines
 * up with standardGridRtf and grows the content by the strip size, then fills insertPanel with
 * pooled sub items, slides the later items outward and scales the panel open. The collapse path
 * reverses this and returns the sub items to the pool. The flags mIsExpending and mIsCollapsing
 * block clicks until a chain finishes, and _insertStarIndex, _insertWidth and _insertHeight
 * remember the open strip so the collapse can undo it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

namespace VELNOZO
{

    /// <summary>
    /// CSGUI下拉选择的表格视图
    /// </summary> 
    public class VELNOZOComboScrollView : BaseScrollView
    {
        /// <summary>
        /// Its horizontal flag, read once in Awake, picks the horizontal or vertical code path, and
        /// its rect size is the viewport size used when sizing the strip and deciding whether to
        /// scroll.
        /// </summary>
        public ScrollRect scrollRect;

        /// <summary>
        /// World-space reference point: on expand the content moves so that the clicked item's
        /// position lands on this point's x (or y).
        /// </summary>
        public RectTransform standardGridRtf;

        /// <summary>
        /// Instantiated only when mSubItemPool is empty; every instance must carry a
        /// VELNOZOComboSubItem.
        /// </summary>
        public GameObject subPrefab;

        //展开区域绘制系统
        public GameObject insertPanel;

        /// <summary>
        /// Passed unchanged to CreateGrids.
        /// </summary>
        public bool IsHalfAnhorX;

        /// <summary>
        /// When true, RebuildSubItemCountVertical calls the sub-item created callback again for
        /// every sub item; otherwise items added by a rebuild never reach that callback.
        /// </summary>
        public bool IsCallCreatByRebuild;

        /// <summary>
        /// Truncated to int in Awake, so fractional sizes are dropped.
        /// </summary>
        public Vector2 subItemSize = Vector2.one;//展开区域条目宽高

        /// <summary>
        /// This and the two vectors below are copied into private fields in Awake, so changing them
        /// afterwards has no effect.
        /// </summary>
        public Vector2 subItemSpace = Vector2.zero;//展开区域条目间隔宽高

        public Vector2 subItemOffset = Vector2.zero;//展开区域条目偏移

        public Vector2 subItemEndOffset = Vector2.zero;//展开区域条目尾部偏移

        /// <summary>
        /// Set by the Insert methods and run by OnInsertFinished once the panel has scaled open.
        /// </summary>
        private UnityAction mInsertFinished;

        /// <summary>
        /// Set by the Reverse methods and run by OnReverseFinished after the strip has closed and
        /// been cleared.
        /// </summary>
        private UnityAction mReverseFinished;

        //offset
        private float _startPosX = -1;

        private float _startPosY = -1;

        /// <summary>
        /// Used for a collapse when the anchor item's world position along the scroll axis is below
        /// zero.
        /// </summary>
        public float expendDurationSpecial = 0.2f;//特殊动画

        public float expendDurationNormal = 0.3f;//标准动画

        /// <summary>
        /// Shared by every expand and collapse tween; Awake sets it to the normal value, and each
        /// collapse with items after the strip rewrites it, so the next expand reuses whichever
        /// value was chosen last.
        /// </summary>
        private float _duration = 0.3f;

        /// <summary>
        /// Copied from the clicked item's addExpandColumCount; zero skips the content scroll and
        /// inserts an empty strip.
        /// </summary>
        private int _addSubItemCount = -1;

        private int _curMainId = -1;

        private int _curMainIndex = -1;

        /// <summary>
        /// The defaults here and in the five fields below are overwritten in Awake from
        /// subItemOffset, subItemSpace and subItemEndOffset.
        /// </summary>
        private float _startOffetX = 25;//起始点和点击item的数量的偏移

        private float _startOffetY = 25;

        private float _spaceOffsetX = -20;//间隔调整

        private float _spaceOffsetY = -20;

        private float _endOffetX = 35;//结束点和竖直数量的偏移

        private float _endOffetY = 35;

        protected int subItemWidth = 0;

        protected int subItemHight = 0;

        /// <summary>
        /// Copies of the base itemHeight and itemWidth taken in Awake; only the width is used, when
        /// padding a horizontal strip.
        /// </summary>
        protected float mainItemHight = 0;

        protected float mainItemWidth = 0;

        /// <summary>
        /// Measured once in Awake, so later resizes of the scroll rect are not picked up.
        /// </summary>
        protected float ScollRectWidth = 0;

        protected float ScollRectHeight = 0;

        protected RectTransform insertRtf;

        /// <summary>
        /// The last clicked item; it stays set after a collapse, which is why a second click on the
        /// same closed item takes the reopen branch.
        /// </summary>
        private VELNOZOComboMainItem mSelectedItem;

        /// <summary>
        /// Index of the main item the strip follows; the collapse slides back only the items after
        /// it.
        /// </summary>
        private int _insertStarIndex = -1;

        private int _addCount = -1;

        /// <summary>
        /// Holds the most recent strip-scale or content-move tween; OnDestroy kills it and
        /// ReMoveAllGrids completes it.
        /// </summary>
        private Tweener mExpendTweener;

        /// <summary>
        /// While this or mIsCollapsing is true, OnItemClick ignores every click.
        /// </summary>
        private bool mIsExpending = false;

        private bool mIsCollapsing = false;

        /// <summary>
        /// Strip width from CalculateContenOffsetHorizontal; the horizontal collapse moves later
        /// items back left by this amount.
        /// </summary>
        private float _insertWidth = 0;

        private float _insertHeight = 0;

        /// <summary>
        /// Height before the last recalculation, so a rebuild can move later items by the
        /// difference only.
        /// </summary>
        private float _old_insertHight = 0;

        /// <summary>
        /// Extra content size currently added on top of the base contentWidth/contentHight; zero
        /// when no strip is open.
        /// </summary>
        private float _addContendHight;

        private float _addContendWildth;

        /// <summary>
        /// Ease for the strip scale and main-item tweens; ExpendTweenEaseFunc below is used only
        /// for the content scroll.
        /// </summary>
        public Ease TweenEaseFunc = Ease.OutQuad;

        public Ease ExpendTweenEaseFunc = Ease.OutQuad;

        /// <summary>
        /// Sub items currently shown in the strip, in index order.
        /// </summary>
        private List<VELNOZOComboSubItem> mSubItemList = new List<VELNOZOComboSubItem>();
        /// <summary>
        /// Recycled sub-item objects; Enqueue reparents them to this object, and a dequeue
        /// reactivates them before reuse.
        /// </summary>
        private Queue<GameObject> mSubItemPool = new Queue<GameObject>();

        private OnComboMainItemClickDelegate _mainItemClickCB;

        private OnComboSubItemClickDelegate _subItemClickCB;

        private OnComboMainItemClickDelegate _onMainItemCreatedCB;

        private OnComboSubItemClickDelegate _onSubItemCreatedCB;

        /// <summary>
        /// Receives the main index being expanded, or -1 when the open strip is only collapsed.
        /// </summary>
        private UnityAction<int> _onExpandCB;

        private bool _isHorizontal = false;

        //重构回调的代理
        public delegate void ReBindItemFinished(VELNOZOComboMainItem mainitem, VELNOZOComboSubItem subitem);

        /// <summary>
        /// Caches viewport and item sizes once, after the base setup has run.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();

            insertRtf = insertPanel.GetComponent<RectTransform>();
            ScollRectWidth = scrollRect.GetComponent<RectTransform>().rect.width;
            ScollRectHeight = scrollRect.GetComponent<RectTransform>().rect.height;
            subItemWidth = (int)subItemSize.x;
            subItemHight = (int)subItemSize.y;
            mainItemWidth = itemWidth;
            mainItemHight = itemHeight;

            _isHorizontal = scrollRect.horizontal;

            _startOffetX = subItemOffset.x;
            _startOffetY = subItemOffset.y;
            _spaceOffsetX = subItemSpace.x;
            _spaceOffsetY = subItemSpace.y;
            _endOffetX = subItemEndOffset.x;
            _endOffetY = subItemEndOffset.y;
            _duration = expendDurationNormal;
        }

        void Start()
        {

        }

        /// <summary>
        /// Killing the tween does not run its completion callback, so no chained expand or collapse
        /// runs on a destroyed view.
        /// </summary>
        void OnDestroy()
        {
            if (mExpendTweener != null)
            {
                mExpendTweener.Kill();
            }
            _mainItemClickCB = null;
            _subItemClickCB = null;
            _onMainItemCreatedCB = null;
            _onSubItemCreatedCB = null;
        }

        /// <summary>
        /// The callbacks are read when items are bound, created or clicked, so they must be set
        /// before those events to be seen.
        /// </summary>
        public void SetItemAction(OnComboMainItemClickDelegate mainItemClickCB,
            OnComboSubItemClickDelegate subItemClickCB,
            OnComboMainItemClickDelegate onMainItemCreatedCB,
            OnComboSubItemClickDelegate onSubItemCreatedCB,
            UnityAction<int> ExpandCB)
        {
            _mainItemClickCB = mainItemClickCB;
            _subItemClickCB = subItemClickCB;
            _onMainItemCreatedCB = onMainItemCreatedCB;
            _onSubItemCreatedCB = onSubItemCreatedCB;
            _onExpandCB = ExpandCB;
        }

        /// <summary>
        /// 创建表格组和表格组条目(带控制条目的样式)
        /// </summary>
        /// <param name="row">竖直方向的裁剪个数</param>
        /// <param name="colum">水平方向的裁剪个数</param>
        /// <param name="IsReSetCenteLocalPos">设置active状态下创建的表格组是否会重置为(0,0)</param>
        public virtual void CreateGridsWithStyle(int row, int colum, bool IsReSetCenteLocalPos)
        {
            // The main-item created callback is checked inside the bind lambda, so it has to be
            // set by SetItemAction before that lambda runs.
            CreateGrids(row, colum, IsHalfAnhorX, IsReSetCenteLocalPos);

            BindData((List<GameObject> gridList) => 
            {
                for (int i = 0; i < gridList.Count; i++)
                {

                    // Every grid object must carry a VELNOZOComboMainItem; indices follow list
                    // order, and each click is routed to OnItemClick.
                    VELNOZOComboMainItem comboMainItem = gridList[i].GetComponent<VELNOZOComboMainItem>();
                    comboMainItem.SetIndex(i);
                    comboMainItem.SetPointerClickEevent(OnItemClick);

                    if (_onMainItemCreatedCB != null)
                    {
                        _onMainItemCreatedCB(comboMainItem);
                    }
                }
            });
        }

        /// <summary>
        /// Programmatic click that goes through OnItemClick, so it is also ignored while an
        /// animation runs; an index at or past the item count does nothing.
        /// </summary>
        public void ClickMainItem(int index)
        {
            if (index >= gridList.Count)
            {
                return;
            }
            var goItem = gridList[index];
            if (goItem != null)
            {
                var item = goItem.GetComponent<VELNOZOComboMainItem>();
                OnItemClick(item);
            }
        }

        /// <summary>
        /// Handles four cases: opening a new item when none is open, switching from an open item to
        /// another (collapse, then expand), collapsing the open item, and reopening the same closed
        /// item.
        /// </summary>
        void OnItemClick(VELNOZOComboMainItem item)
        {
            // Blocks re-entry until EndExpending or FinishedExpand clears the flags.
            if (mIsExpending || mIsCollapsing)
                return;

            _addSubItemCount = item.addExpandColumCount;
            _curMainId = item.MainId;
            _curMainIndex = item.Index;

            if (mSelectedItem != item)
            {
                VELNOZOComboMainItem previousItem = mSelectedItem;
                mSelectedItem = item;
                // Both flags stay set through the collapse and the following expand, so no click
                // gets in between; the expand runs as the collapse's completion callback.
                if (previousItem != null && previousItem.isExpanded)
                {
                    mIsExpending = true;
                    mIsCollapsing = true;
                    previousItem.isExpanded = false;
                    mSelectedItem.isExpanded = true;

                    if (_onExpandCB != null)
                        _onExpandCB.Invoke(mSelectedItem.Index);

                    if (_isHorizontal)
                    {
                        ReverseScrollViewHorizontal(() =>
                        {
                            ExpandCallbackHorizontal();
                        }, -1);
                    }
                    else
                    {
                        ReverseScrollViewVertical(() =>
                        {
                            ExpandCallbackVertical();
                        }, -1);
                    }

                }
                else
                {
                    // Nothing is open, so the expand starts at once.
                    mIsExpending = true;
                    if (_onExpandCB != null)
                        _onExpandCB.Invoke(mSelectedItem.Index);

                    mSelectedItem.isExpanded = true;

                    if (_isHorizontal)
                    {
                        ExpandCallbackHorizontal();
                    }
                    else
                    {
                        ExpandCallbackVertical();
                    }
                }
            }
            else
            {
                mSelectedItem = item;
                // Collapse only: FinishedExpand clears both flags and resets the sub count when
                // the strip has closed.
                if (mSelectedItem.isExpanded)
                {
                    mIsExpending = false;
                    mIsCollapsing = true;
                    mSelectedItem.isExpanded = false;

                    if (_onExpandCB != null)
                        _onExpandCB.Invoke(-1);

                    if (_isHorizontal)
                    {
                        ReverseScrollViewHorizontal(() =>
                        {
                            FinishedExpand();
                        }, -1);
                    }
                    else
                    {
                        ReverseScrollViewVertical(() =>
                        {
                            //结束动画
                            FinishedExpand();
                        }, -1);
                    }
                }
                else
                {
                    // Same item as last time but closed, so it reopens.
                    mIsExpending = true;
                    mIsCollapsing = false;
                    mSelectedItem.isExpanded = true;

                    if (_onExpandCB != null)
                        _onExpandCB.Invoke(mSelectedItem.Index);

                    if (_isHorizontal)
                    {
                        //开始左右展开动画
                        ExpandCallbackHorizontal();
                    }
                    else
                    {
                        ExpandCallbackVertical();
                    }

                }
            }

            // Fires right after the animation starts, not when it ends.
            if (_mainItemClickCB != null)
                _mainItemClickCB(item);
        }

        //----------------------------------------Horizaontal-----------------------------------------------------//

        /// <summary>
        /// 水平左右方向 展开后反向
        /// </summary>
        private void ReverseScrollViewHorizontal(UnityAction cb = null, int reverseIndex = -1)
        {
            mReverseFinished = cb;
            // A strip after the last item has no main items to slide back, so only the panel is
            // scaled shut and the clean-up runs inline.
            if (_insertStarIndex + 1 == gridList.Count)
            {
                mExpendTweener = insertRtf.DOScaleX(0, _duration).SetEase(TweenEaseFunc)
                    .OnComplete(() =>
                    {
                        mExpendTweener = null;
                        SetInsertPanelVis(false);
                        RecycleList();

                        ReverseContenSize();

                        if (cb != null)
                        {
                            cb();
                        }
                    });
                return;
            }

            // Each later item slides left by _insertWidth; the duration depends on the anchor
            // item's world x, which is the same on every pass.
            for (int i = _insertStarIndex + 1; i < gridList.Count; i++)
            {
                float x = gridList[_insertStarIndex].GetComponent<RectTransform>().position.x;
                _duration = (x < 0) ? expendDurationSpecial : expendDurationNormal;
                var comboMainCell = gridList[i].GetComponent<VELNOZOComboMainItem>();
                RectTransform itemRect = comboMainCell.ThisRectTransform;
                comboMainCell.AnchorPosXTween(itemRect.anchoredPosition.x - _insertWidth, _duration);
                // A single strip-scale tween is started with the first moved item, and its
                // completion runs OnReverseFinished.
                if (i == _insertStarIndex + 1)
                {
                    mExpendTweener = insertRtf.DOScaleX(0, _duration).SetEase(TweenEaseFunc).OnComplete(OnReverseFinished);
                }
            }
        }

        /// <summary>
        /// Scrolls the content so the clicked item sits on standardGridRtf. Example: content at
        /// world x 100, item at 340 and reference at 40 give an offset of 300 and a target x of
        /// -200.
        /// </summary>
        private void ExpandCallbackHorizontal()
        {
            mIsCollapsing = false;
            var item = mSelectedItem;
            _startPosX = standardGridRtf.position.x;
            var itemPosX = item.gameObject.GetComponent<RectTransform>().position.x;
            float offestX = itemPosX - _startPosX;
            CalculateContenOffsetHorizontal(item.Index, _addSubItemCount);

            float posX = cachRrect.position.x - offestX;
            if (_addSubItemCount > 0)
            {
                // The content is tweened to the target only when its width is at least the
                // viewport width plus the target x; otherwise its local x snaps to 0 and the strip
                // is inserted at once.
                if (cachRrect.sizeDelta.x >= ScollRectWidth + posX)
                {
                    mExpendTweener = cachRrect.DOMoveX(posX, _duration).SetEase(ExpendTweenEaseFunc).OnComplete(OnExpendTweenCompleteHorizontal);
                }
                else
                {
                    Vector3 localPos = cachRrect.localPosition;
                    cachRrect.localPosition = new Vector3(0, localPos.y, localPos.z);
                    OnExpendTweenCompleteHorizontal();
                }
            }
            else
            {
                OnExpendTweenCompleteHorizontal();
            }
        }

        /// <summary>
        /// After the scroll, the strip is inserted; EndExpending clears only mIsExpending once the
        /// panel is open.
        /// </summary>
        void OnExpendTweenCompleteHorizontal()
        {
            mExpendTweener = null;
            InsertColumItemHorizontal(mSelectedItem.Index, _addSubItemCount, EndExpending, OnSubItemClick);
        }
        /// <summary>
        /// 插入一列条目(水平向左右拉伸)
        /// </summary>
        private void InsertColumItemHorizontal(int index, int addSubItemCount, UnityAction cb = null, OnComboSubItemClickDelegate subItemClickCB = null)
        {
            // The strip starts just after main item index. Example: itemOffset.x 10, itemSize.x
            // 100, spacePos.x 20 and index 2 give x = 10 + 300 + 40 = 350.
            mInsertFinished = cb;
            _insertStarIndex = index;
            var itemRect = gridList[index].GetComponent<RectTransform>();

            insertRtf.sizeDelta = new Vector2(_insertWidth, insertRtf.sizeDelta.y);
            Vector2 localPos = insertRtf.anchoredPosition;
            localPos.x = itemOffset.x + itemSize.x * (index + 1) + spacePos.x * (index);
            localPos.y = itemRect.anchoredPosition.y;
            insertRtf.anchoredPosition = localPos;

            // Starting at zero x-scale lets the panel grow open with the tween.
            insertRtf.localScale = new Vector3(0, 1, 1);
            for (int i = 0; i < addSubItemCount; i++)
            {
                Vector2 pos = gridList[index].GetComponent<RectTransform>().anchoredPosition;

                GameObject go = null;
                if (mSubItemPool.Count == 0)
                {
                    go = Instantiate<GameObject>(subPrefab);
                }
                else
                {
                    go = mSubItemPool.Dequeue();
                    go.SetActive(true);
                }

                VELNOZOComboSubItem subItem = go.GetComponent<VELNOZOComboSubItem>();
                subItem.SetIndex(i);
                subItem.SetMainIndex(index);

                if (_onSubItemCreatedCB != null)
                    _onSubItemCreatedCB(subItem);

                mSubItemList.Add(subItem);

                // Sub item x is subItemWidth*i + (i+1)*_startOffetX + _spaceOffsetX*i; with width
                // 80, start 10, space -5 and i = 2 that is 160 + 30 - 10 = 180.
                float offetX = (i + 1) * _startOffetX + _spaceOffsetX * i;

                subItem.OnCreate(insertRtf, new Vector3(subItemWidth * i + offetX, 0), i);

                subItem.SetPointerClickEevent(subItemClickCB);
            }

            // With no main items after the strip, the panel tween is started here, since the loop
            // below does not run.
            if (index + 1 == gridList.Count)
            {
                SetInsertPanelVis(true);
                mExpendTweener = insertRtf.DOScaleX(1, _duration).OnComplete(OnInsertFinished);
            }

            for (int i = index + 1; i < gridList.Count; i++)
            {
                var comboMainCell = gridList[i].GetComponent<VELNOZOComboMainItem>();
                RectTransform itemRect1 = comboMainCell.ThisRectTransform;

                // Continuing the example with _insertWidth 300, item 3 goes to 350 + 300 + 0 + 20
                // = 670, one spacing past the strip's end.
                float posX = localPos.x + _insertWidth + (i - index - 1) * itemSize.x + (i - index) * spacePos.x;
                comboMainCell.AnchorPosXTween(posX, _duration);

                // Only one scale tween starts, together with the first moved item; its completion
                // runs mInsertFinished.
                if (i == index + 1)
                {
                    SetInsertPanelVis(true);
                    mExpendTweener = insertRtf.DOScaleX(1, _duration).SetEase(TweenEaseFunc).OnComplete(OnInsertFinished);
                }
            }
        }

        /// <summary>
        /// 计算展开区域宽度
        /// </summary>
        private void CalculateContenOffsetHorizontal(int index, int count)
        {
            /*
             *  三种情况：block是表示的是offset
                         |______________________________________ 表格
            mSubItem_1   |       mSubItem_2   mSubItem_3   mSubItem_4    block block mSubItem_1 mSubItem_2
                         |______________________________________ 表格

                         |______________________________________ 表格
            block block  |   mSubItem_1   mSubItem_2   mSubItem_3  block block  mSubItem_4  
                         |______________________________________ 表格


                         |______________________________________ 表格
               block     |   mSubItem_1   mSubItem_2   mSubItem_3   block
                         |______________________________________ 表格

                        如上所示，(1)情况和(3)情况，block的大小为固定值
             */

            float commonOffsetX = count * _startOffetX + _spaceOffsetX * (count - 1) + _endOffetX;
            // Width is count*subItemWidth + count*_startOffetX + _spaceOffsetX*(count-1) +
            // _endOffetX; with count 3, width 80, start 10, space -5 and end 15 that is 240 + 30 -
            // 10 + 15 = 275.
            _insertWidth = count * subItemWidth + commonOffsetX;
            // For one of the last five items, the strip is widened until it and the remaining main
            // items fill the viewport. Example: viewport 1000, main width 100, 10 items and index
            // 8 give dValue = 1000 - (275 + 100) = 625, so the width becomes 900.
            if (index >= (gridList.Count - 5))
            {
                float dValue = ScollRectWidth - (_insertWidth + (gridList.Count - 1 - index) * mainItemWidth);
                if (dValue > 0 && dValue > mainItemWidth)
                {
                    _insertWidth += dValue;
                }
            }
            // AddContenSize resets first, so the extra width replaces any earlier extra size
            // instead of adding to it.
            AddContenSize(_insertWidth, 0);
        }

        /// <summary>
        /// Vertical mirror of the horizontal collapse; y grows upward, so later items move back up
        /// by _insertHeight.
        /// </summary>
        private void ReverseScrollViewVertical(UnityAction cb = null, int reverseIndex = -1)
        {
            mReverseFinished = cb;
            if (_insertStarIndex + 1 == gridList.Count)
            {
                mExpendTweener = insertRtf.DOScaleY(0, _duration).SetEase(TweenEaseFunc)
                    .OnComplete(() =>
                    {
                        mExpendTweener = null;
                        SetInsertPanelVis(false);
                        RecycleList();

                        ReverseContenSize();

                        if (cb != null)
                        {
                            cb();
                        }
                    });
                return;
            }

            for (int i = _insertStarIndex + 1; i < gridList.Count; i++)
            {
                float y = gridList[_insertStarIndex].GetComponent<RectTransform>().position.y;
                _duration = (y < 0) ? expendDurationSpecial : expendDurationNormal;
                var comboMainCell = gridList[i].GetComponent<VELNOZOComboMainItem>();
                float posY = comboMainCell.ThisRectTransform.anchoredPosition.y + _insertHeight;
                comboMainCell.AnchorPosYTween(posY, _duration);
                if (i == _insertStarIndex + 1)
                {
                    mExpendTweener = insertRtf.DOScaleY(0, _duration).SetEase(TweenEaseFunc).OnComplete(OnReverseFinished);
                }
            }
        }

        /// <summary>
        /// Vertical mirror of ExpandCallbackHorizontal: the content moves along y so that the
        /// clicked item lands on standardGridRtf.
        /// </summary>
        private void ExpandCallbackVertical()
        {
            mIsCollapsing = false;
            var item = mSelectedItem;
            _startPosY = standardGridRtf.position.y;
            var itemPosY = item.gameObject.GetComponent<RectTransform>().position.y;
            float offestY = itemPosY - _startPosY;
            CalculateContenOffsetVertical(item.Index, _addSubItemCount);


            float posY = cachRrect.position.y - offestY;
            if (_addSubItemCount > 0)
            {
                // The content is tweened only when its height is at least the viewport height plus
                // the target y; otherwise its local y snaps to 0.
                if (cachRrect.sizeDelta.y >= ScollRectHeight + posY)
                {
                    mExpendTweener = cachRrect.DOMoveY(posY, _duration).SetEase(ExpendTweenEaseFunc).OnComplete(OnExpendTweenCompleteVertical);
                }
                else
                {
                    Vector3 localPos = cachRrect.localPosition;
                    cachRrect.localPosition = new Vector3(localPos.x, 0, localPos.z);
                    OnExpendTweenCompleteVertical();
                }
            }
            else
            {
                OnExpendTweenCompleteVertical();
            }
        }

        /// <summary>
        /// Inserts the vertical strip after the scroll and ends the expand through EndExpending.
        /// </summary>
        void OnExpendTweenCompleteVertical()
        {
            mExpendTweener = null;
            InsertColumItemVertical(mSelectedItem.Index, _addSubItemCount, EndExpending, OnSubItemClick);
        }

        /// <summary>
        /// 插入竖直的条目(竖直向右上拉伸)
        /// </summary>
        private void InsertColumItemVertical(int index, int addSubItemCount, UnityAction cb = null, OnComboSubItemClickDelegate subItemClickCB = null)
        {
            // Places the strip below main item index and fills it downward with pooled sub items.
            mInsertFinished = cb;
            _insertStarIndex = index;

            var itemRect = gridList[index].GetComponent<RectTransform>();

            insertRtf.sizeDelta = new Vector2(insertRtf.sizeDelta.x, _insertHeight);
            Vector2 localPos = insertRtf.anchoredPosition;
            localPos.x = itemRect.anchoredPosition.x;
            // Rows go downward, so y decreases. Example: itemOffset.y -10, itemSize.y 100,
            // spacePos.y 20 and index 1 give -10 - 200 - 20 = -230.
            localPos.y = itemOffset.y - itemSize.y * (index + 1) - spacePos.y * (index);
            insertRtf.anchoredPosition = localPos;

            insertRtf.localScale = new Vector3(1, 0, 1);
            for (int i = 0; i < addSubItemCount; i++)
            {
                Vector2 pos = gridList[index].GetComponent<RectTransform>().anchoredPosition;
                GameObject go = null;
                if (mSubItemPool.Count == 0)
                {
                    go = Instantiate<GameObject>(subPrefab);
                }
                else
                {
                    go = mSubItemPool.Dequeue();
                    go.SetActive(true);
                }
                VELNOZOComboSubItem subItem = go.GetComponent<VELNOZOComboSubItem>();
                subItem.SetIndex(i);
                subItem.SetMainIndex(index);

                if (_onSubItemCreatedCB != null)
                    _onSubItemCreatedCB(subItem);

                mSubItemList.Add(subItem);

                // Negated below, so sub item i sits subItemHight*i + (i+1)*_startOffetY +
                // _spaceOffsetY*i below the panel's origin.
                float offetY = (i + 1) * _startOffetY + _spaceOffsetY * i;

                subItem.OnCreate(insertRtf, new Vector3(0, -subItemHight * i - offetY), i);

                subItem.SetPointerClickEevent(subItemClickCB);
            }
            

            if (index + 1 == gridList.Count)
            {
                SetInsertPanelVis(true);
                mExpendTweener = insertRtf.DOScaleY(1, _duration).OnComplete(OnInsertFinished);
            }

            for (int i = index + 1; i < gridList.Count; i++)
            {
                var comboMainCell = gridList[i].GetComponent<VELNOZOComboMainItem>();
                RectTransform itemRect1 = comboMainCell.ThisRectTransform;

                // Later item i is placed _insertHeight below the strip's top, plus the rows and
                // spacings between it and the strip.
                float posY = localPos.y - _insertHeight - (i - index - 1) * itemSize.y - (i - index) * spacePos.y;
                comboMainCell.AnchorPosYTween(posY, _duration);

                if (i == index + 1)
                {
                    SetInsertPanelVis(true);
                    mExpendTweener = insertRtf.DOScaleY(1, _duration).SetEase(TweenEaseFunc).OnComplete(OnInsertFinished);
                }
            }
        }

        /// <summary>
        /// 重新绘制二级条目是的y相对偏移
        /// subItemSpace 间距引起的偏移
        /// subItemSize 二级条目自身大小引起的偏移
        /// </summary>
        /// <returns><c>true</c>, if sub item count y was rebuilded, <c>false</c> otherwise.</returns>
        /// <param name="mainIndex">Main index.</param>
        /// <param name="subItemCount">Item count.</param>
        public bool RebuildSubItemCountVertical(int mainIndex, int subItemCount, UnityAction cb)
        {
            // Changes the number of sub items in an open vertical strip without closing it;
            // returns false and does nothing when the count is unchanged.
            _addSubItemCount = subItemCount;
            int count = subItemCount - mSubItemList.Count;

            if (count == 0)
            {
                return false;
            }

            if (count > 0)
            {
                // New items are appended from the current count up; they are not passed to the
                // created callback here unless IsCallCreatByRebuild is set.
                for (int i = mSubItemList.Count; i < subItemCount; i++)
                {
                    GameObject go = null;
                    if (mSubItemPool.Count == 0)
                    {
                        go = Instantiate<GameObject>(subPrefab);
                    }
                    else
                    {
                        go = mSubItemPool.Dequeue();
                        go.SetActive(true);
                    }
                    VELNOZOComboSubItem subItem = go.GetComponent<VELNOZOComboSubItem>();
                    subItem.SetIndex(i);
                    subItem.SetMainIndex(mainIndex);
                    mSubItemList.Add(subItem);

                    float offetY = (i + 1) * _startOffetY + _spaceOffsetY * i;

                    subItem.OnCreate(insertRtf, new Vector3(0, -subItemHight * i - offetY), i);
                    subItem.SetPointerClickEevent(_subItemClickCB);
                }
            }

            if (count < 0)
            {
                // Surplus items are removed from the end and returned to the pool.
                for (int i = mSubItemList.Count - 1; i >= subItemCount; i--)
                {
                    VELNOZOComboSubItem goItem = mSubItemList[i];
                    Enqueue(goItem);
                    mSubItemList.RemoveAt(i);
                }
            }

            if (IsCallCreatByRebuild)
            {
                for (int i = 0; i < mSubItemList.Count; i++)
                {
                    VELNOZOComboSubItem subItem = mSubItemList[i].GetComponent<VELNOZOComboSubItem>();
                    if (_onSubItemCreatedCB != null)
                        _onSubItemCreatedCB(subItem);
                }
            }

            // This also moves the previous height into _old_insertHight, which the shift below
            // depends on.
            CalculateContenOffsetVertical(mainIndex, _addSubItemCount);
            insertRtf.sizeDelta = new Vector2(insertRtf.sizeDelta.x, _insertHeight);

            for (int i = _insertStarIndex + 1; i < gridList.Count; i++)
            {
                RectTransform itemRect1 = gridList[i].GetComponent<RectTransform>();

                // Later items move by the height change only. Example: an old height of 200 and a
                // new one of 260 move each of them 60 down.
                float posY = itemRect1.anchoredPosition.y - (_insertHeight - _old_insertHight);
                itemRect1.DOAnchorPosY(posY, _duration);
            }

            // Runs at once, before the position tweens above have finished.
            if (cb != null)
            {
                cb();
            }
            return true;
        }

        /// <summary>
        /// 计算展开区域高度
        /// </summary>
        private void CalculateContenOffsetVertical(int index, int count)
        {

            // Same formula as the horizontal width but with the y offsets; it is not widened near
            // the end of the list.
            float commonOffsetY = count * _startOffetY + _spaceOffsetY * (count - 1) + _endOffetY;
            _old_insertHight = _insertHeight;
            _insertHeight = count * subItemHight + commonOffsetY;

            AddContenSize(0, _insertHeight);
        }

        /// <summary>
        /// Linear search by main and sub index; returns null whenever no strip is open, since a
        /// collapse empties the list.
        /// </summary>
        public VELNOZOComboSubItem GetSubItemWidget(int mainIndex, int subIndex)
        {
            for (int i = 0; i < mSubItemList.Count; i++)
            {
                if (mSubItemList[i].Mainindex == mainIndex && mSubItemList[i].Index == subIndex)
                {
                    return mSubItemList[i].GetComponent<VELNOZOComboSubItem>();
                }
            }

            return null;
        }

        /// <summary>
        /// Matches the Index assigned at bind time rather than the list position.
        /// </summary>
        public VELNOZOComboMainItem GetMainItem(int index)
        {
            for (int i = 0; i < gridList.Count; i++)
            {
                if (gridList[i].GetComponent<VELNOZOComboMainItem>().Index == index)
                {
                    return gridList[i].GetComponent<VELNOZOComboMainItem>();
                }
            }
            return null;
        }

        /// <summary>
        /// Builds a new list on each call; changing it does not change the grid.
        /// </summary>
        public List<VELNOZOComboMainItem> GetAllMainList()
        {
            List<VELNOZOComboMainItem> comboItemList = new List<VELNOZOComboMainItem>();
            for (int i = 0; i < gridList.Count; i++)
            {
                comboItemList.Add(gridList[i].GetComponent<VELNOZOComboMainItem>());
            }

            return comboItemList;
        }

        public List<VELNOZOComboSubItem> GetAllSubList()
        {
            // New list on each call, holding the sub items in the open strip.
            List<VELNOZOComboSubItem> comboItemList = new List<VELNOZOComboSubItem>();
            for (int i = 0; i < mSubItemList.Count; i++)
            {
                comboItemList.Add(mSubItemList[i].GetComponent<VELNOZOComboSubItem>());
            }
            return comboItemList;
        }

        /// <summary>
        /// 删除所有表格条目以及表格本身
        /// </summary>
        public override void ReMoveAllGrids()
        {
            // Completing a tween runs its completion callback, which may start the next tween of a
            // chain (a collapse followed by the content scroll of an expand), so this repeats
            // until none is active.
            while (mExpendTweener != null && mExpendTweener.IsActive())
            {
                mExpendTweener.Complete();
            }
            // Clearing the selection means the next click takes the "new item" branch.
            mSelectedItem = null;

            SetInsertPanelVis(false);
            RecycleList();
            _insertHeight = 0;
            ReverseContenSize();

            base.ReMoveAllGrids();
        }

        /// <summary>
        /// Reads the field at click time, so a later SetItemAction also changes sub items that
        /// already exist.
        /// </summary>
        void OnSubItemClick(VELNOZOComboSubItem item)
        {
            if (_subItemClickCB != null)
                _subItemClickCB(item);
        }

        /// <summary>
        /// The extra size is stored so that ReverseContenSize can drop it, returning the content to
        /// its base size.
        /// </summary>
        void AddContenSize(float addWidth, float addHight)
        {
            ReverseContenSize();
            _addContendWildth = addWidth;
            _addContendHight = addHight;
            cachRrect.sizeDelta = new Vector2(contentWidth + _addContendWildth, contentHight + _addContendHight);
        }

        void ReverseContenSize()
        {
            cachRrect.sizeDelta = new Vector2(contentWidth, contentHight);
            _addContendWildth = 0;
            _addContendHight = 0;
        }

        /// <summary>
        /// True from the start of an expand until its panel is open; a plain collapse of the same
        /// item leaves it false.
        /// </summary>
        public bool IsExpending()
        {
            return mIsExpending;
        }
        //--回调------------
        /// <summary>
        /// 结束展开
        /// </summary>
        private void EndExpending()
        {
            // Clears only the expand flag; the collapse flag was already cleared when the expand
            // began.
            mIsExpending = false;
        }

        /// <summary>
        /// Ends a collapse-only click, which also zeroes the sub count.
        /// </summary>
        private void FinishedExpand()
        {
            mIsExpending = false;
            mIsCollapsing = false;
            _addSubItemCount = 0;
        }

        /// <summary>
        /// Clears the stored tween first, so a completed tween is not treated as active.
        /// </summary>
        private void OnInsertFinished()
        {
            mExpendTweener = null;
            if (mInsertFinished != null)
            {
                mInsertFinished();
            }
        }

        /// <summary>
        /// Collapse clean-up: hides the panel, returns the sub items to the pool and drops the
        /// extra content size before running the chained callback.
        /// </summary>
        private void OnReverseFinished()
        {
            mExpendTweener = null;
            SetInsertPanelVis(false);
            RecycleList();
            _insertHeight = 0;
            ReverseContenSize();

            if (mReverseFinished != null)
            {
                mReverseFinished();
            }
        }

        void RecycleList()
        {
            // Returns every sub item to the pool, then clears the list in one step.
            for (int i = mSubItemList.Count - 1; i >= 0; i--)
            {
                var goItem = mSubItemList[i];
                Enqueue(goItem);
            }
            mSubItemList.Clear();
        }

        /* 对象入队 */
        void Enqueue(VELNOZOComboSubItem go_)
        {
            // Reparenting to this object removes the sub item from insertPanel, so a reused item
            // is positioned afresh by OnCreate.
            go_.OnRecycle();
            mSubItemPool.Enqueue(go_.gameObject);
            go_.transform.SetParent(this.transform);
        }

        void SetInsertPanelVis(bool flag)
        {
        }

        //******-------------------end-------------------------**************
    }


}
