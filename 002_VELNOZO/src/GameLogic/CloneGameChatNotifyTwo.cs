/*
 * Keeps chat items in a vertical CloneLayoutVerticalGroup sized by a CloneLayout, and adjusts the
 * scroll position when messages are appended, older batches are inserted, or items are removed.
 * Each change updates itemList (sorted by mOrder) and cacheList. Then, with layout disabled, it
 * reorders siblings, re-enables layout and forces an immediate rebuild. Callbacks registered in
 * SetContentSizeFitterChangeAction do the rest. The group's callback fixes the scroll position
 * when the content height changes. The fitter's callback re-enables raycasts, reports size and may
 * reveal cached items. The flags mIsAddOldList, mIsAddNewItem and mIsToBottom carry what the last
 * change was into those callbacks.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace GameLogic
{
    [RequireComponent(typeof(CloneLayout))]
    public class CloneGameChatNotifyTwo : CloneGameNotify
    {
        public int spacePosX = 10;
        public int spacePosY = 10;
        public int itemOffsetX = 3;
        public int itemOffsetY = -3;
        public int moveOffsetY = -3;

        public ScrollRect showRect;
        public Graphic raycastGraphic;

        public bool IsToBottom = true;
        public bool ShowAfterRebuildContent = false;
        public float LimitBottom = 0;

        protected List<CloneItem> itemList = new List<CloneItem>();
        protected List<CloneItem> cacheList = new List<CloneItem>();

        protected float m_XWidth;
        protected float m_YHeight;
        protected RectTransform showRectRectTransform;
        protected Lua.TweenerProxy m_TweenerProxy = null;
        protected int mOrder = -1;    // 记录第0个item[order=0]的fix order

        protected CloneLayoutVerticalGroup mLayoutGroup;
        protected CloneLayout mContentSizeFitter;

        protected UnityEngine.Events.UnityAction<int, float, float> mRebuildAction = null;
        protected UnityEngine.Events.UnityAction<float, float, float, float> mBeforeRebuildAction = null;
        protected RectTransform mRectTransform;

        protected bool mIsAddOldList = false;
        protected bool mIsAddNewItem = false;
        protected bool mIsToBottom = false;

        protected float m_height;

        /// <summary>
        /// RequireComponent guarantees the CloneLayout, while the vertical group is added if it is
        /// missing. Both stay disabled until FreshContent enables them.
        /// </summary>
        void Awake()
        {
            showRectRectTransform = showRect.GetComponent<RectTransform>();
            mRectTransform = gameObject.GetComponent<RectTransform>();
            mLayoutGroup = mRectTransform.GetComponent<CloneLayoutVerticalGroup>();
            if (mLayoutGroup == null)
            {
                mLayoutGroup = mRectTransform.gameObject.AddComponent<CloneLayoutVerticalGroup>();
            }
            mContentSizeFitter = mRectTransform.GetComponent<CloneLayout>();
            mLayoutGroup.enabled = false;
            mContentSizeFitter.enabled = false;
        }

        public override void InvokeItemsAction(List<CloneItem> items, CloneGameNotifyType flag)
        {
            switch (flag)
            {
                case CloneGameNotifyType.eCreated:
                    {
                        AddItemList(items);
                    }
                    break;
                    
            }
        }
        
        public override void InvokeAction(CloneItem item, CloneGameNotifyType flag)
        {
            switch (flag)
            {
                case CloneGameNotifyType.eCreated:
                    {
                        AddItem(item);
                    }
                    break;
                case CloneGameNotifyType.eDelete:
                    {
                        DeleteItem(item);
                    }
                    break;
                case CloneGameNotifyType.eDestoryAll:
                    {
                        DeleteAll();
                    }
                    break;
            }
        }

        /// <summary>
        /// Raycasts stay blocked until RebuildFinishCallback turns them back on. Clearing
        /// mIsAddNewItem and mIsToBottom stops the non-forced ContentToBottom from moving the view.
        /// Unlike AddItem, this has no null or duplicate check.
        /// </summary>
        protected void AddItemList(List<CloneItem> item)
        {
            raycastGraphic.raycastTarget = false;

            AddOldItemList();
            mIsToBottom = false;
            mIsAddNewItem = false;

            itemList.AddRange(item);
            cacheList.AddRange(item);
            Sort();

            FreshContent();
        }

        /// <summary>
        /// FreshBottomPosData runs before the item is added. That way the near-bottom test uses the
        /// content size from before the new message.
        /// </summary>
        protected void AddItem(CloneItem item)
        {
            if(item == null || itemList.Contains(item))
            {
                return;
            }
            mIsAddOldList = false;
            mIsAddNewItem = true;
            FreshBottomPosData();

            itemList.Add(item);
            cacheList.Add(item);
            Sort();

            FreshContent();
        }

        protected void DeleteItem(CloneItem item)
        {
            if (item == null || !itemList.Contains(item))
            {
                return;
            }
            mIsAddOldList = false;
            mIsAddNewItem = false;
            itemList.Remove(item);
            cacheList.Remove(item);
            Sort();

            FreshContent();
        }

        protected void DeleteAll()
        {
            mIsAddOldList = false;
            mIsAddNewItem = false;
            itemList.Clear();
            cacheList.Clear();
            FreshContent();
        }

        /// <summary>
        /// Each item's SortSibling is called in mOrder order while layout is off, and then one
        /// forced rebuild lays out the final order.
        /// </summary>
        protected void FreshContent()
        {
            EnableLayout(false);
            SortSibling();
            EnableLayout(true);
        }

        public void EnableLayout(bool enable)
        {
            mLayoutGroup.enabled = enable;
            mContentSizeFitter.enabled = enable;
            if (enable)
                RebuildLayout();
        }

        protected void SortSibling()
        {
            for (int i = 0; i < itemList.Count; i++)
            {
                itemList[i].SortSibling();
            }
        }

        protected void RebuildLayout()
        {
            LayoutRebuilder.ForceRebuildLayoutImmediate(mRectTransform);
        }

        /// <summary>
        /// This records the order of the item that was first before the older batch is added, so
        /// FreshContentPos can keep it in view.
        /// </summary>
        protected void AddOldItemList()   // 插入一组旧消息
        {
            mIsAddOldList = true;
            mOrder = -1;
            if (itemList.Count > 0)
            {
                mOrder = itemList[0].mOrder;
            }
        }

        /// <summary>
        /// After an older batch is inserted, the view is forced to the bottom if the list was
        /// empty. Otherwise it looks for the previously first item and scrolls so it stays in view.
        /// For example, with itemOffsetY -3, moveOffsetY -3 and the item's local Y at -400, delta
        /// is 3 + 400 - 3 = 400. If no item matches, nothing moves.
        /// </summary>
        protected void FreshContentPos()
        {
            if (mIsAddOldList)
            {
                if(mOrder == -1)
                {
                    ContentToBottom(true);
                }
                else
                {
                    for (int i = 0; i < itemList.Count; i++)
                    {
                        if(itemList[i].mOrder == mOrder)
                        {
                            float delta = -itemOffsetY - itemList[i].mGameobject.GetComponent<RectTransform>().localPosition.y + moveOffsetY;
                            if (delta < 0)  // 已经找到会出白块
                            {
                                delta = 0f;
                            }
                            
                            mRectTransform.localPosition = new Vector2(mRectTransform.localPosition.x, delta);
                            showRect.velocity = Vector2.zero;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The cache is cleared after showing, so each cached item is shown once.
        /// </summary>
        public void ShowItemsAfterRebuildFinish()
        {
            if(!ShowAfterRebuildContent)
            {
                return;
            }
            for (int i = 0; i < cacheList.Count; i++)
            {
                cacheList[i].ShowItem();
            }
            cacheList.Clear();
        }

        public void SetContentBeforeRebuildAction(UnityEngine.Events.UnityAction<float, float, float, float> action)
        {
            mBeforeRebuildAction = action;
        }

        /// <summary>
        /// This is the only place the rebuild callbacks are hooked up. Raycast restoring and scroll
        /// correction depend on this method having been called.
        /// </summary>
        public void SetContentSizeFitterChangeAction(UnityEngine.Events.UnityAction<int, float, float> action)
        {
            mRebuildAction = action;
            mContentSizeFitter.SetRectTransformChangeAction(RebuildFinishCallback);
            mLayoutGroup.SetRectTransformChangeAction(RebuildChildFinishCallback);
        }

        void RebuildFinishCallback()
        {
            raycastGraphic.raycastTarget = true;
            Vector2 sizeDelta = mRectTransform.sizeDelta;
            if (mRebuildAction != null)
                mRebuildAction(itemList.Count, sizeDelta.x, sizeDelta.y);
            ShowItemsAfterRebuildFinish();
        }

        /// <summary>
        /// Caching the height makes a rebuild that leaves the height unchanged do nothing.
        /// FreshContentPos handles an inserted older batch, and ContentToBottom then acts only for
        /// new items.
        /// </summary>
        void RebuildChildFinishCallback()
        {
            float objHeight = mRectTransform.sizeDelta.y;
            if (objHeight == m_height)
            {
                return;
            }
            
            m_height = objHeight;

            FreshContentPos();
            ContentToBottom();
        }

        protected void Sort()
        {
            if (itemList.Count <= 1)
            {
                return;
            }
            itemList.Sort((a, b) =>
            {
                return a.mOrder.CompareTo(b.mOrder);
            });
        }

        /// <summary>
        /// Without force, it moves only when IsToBottom, mIsAddNewItem and mIsToBottom are all
        /// true. The target Y is max(content height - viewport height, 0). For example, 900 and 600
        /// give 300, while 400 and 600 give 0.
        /// </summary>
        protected void ContentToBottom(bool force = false)
        {
            if (showRectRectTransform == null)
            {
                return;
            }
            if ((IsToBottom && mIsAddNewItem) || force)
            {
                float showHeight = mRectTransform.sizeDelta.y;
                float maskHeight = showRectRectTransform.sizeDelta.y;

                float objHeigher = showHeight - maskHeight;

                objHeigher = objHeigher > 0 ? objHeigher : 0;
                Vector2 cacheObjAnchors = mRectTransform.anchoredPosition;
                float diff = cacheObjAnchors.y;
                if (force || mIsToBottom)
                {
                    if (diff != objHeigher)
                    {

                        mRectTransform.anchoredPosition = new Vector2(cacheObjAnchors.x, objHeigher);
                        showRect.velocity = Vector2.zero;
                    }
                }
            }
        }

        /// <summary>
        /// diff is the content left below the viewport. For example, height 1000, anchored Y 350
        /// and viewport 600 give 50, which sticks to the bottom when LimitBottom is 100. A
        /// LimitBottom of 0 or less always sticks. When IsToBottom is false, mIsToBottom keeps its
        /// previous value.
        /// </summary>
        protected void FreshBottomPosData()
        {
            if (showRectRectTransform == null)
            {
                return;
            }
            if (IsToBottom && mIsAddNewItem)
            {
                RectTransform cacheObj = GetComponent<RectTransform>();
                float height = cacheObj.sizeDelta.y;

                float MaskHeight = showRectRectTransform.sizeDelta.y;

                Vector2 cacheObjAnchors = cacheObj.anchoredPosition;
                float diff = height - cacheObjAnchors.y - MaskHeight;
                if (LimitBottom <= 0 || (LimitBottom > 0 && diff <= LimitBottom))
                {
                    mIsToBottom = true;
                }
                else
                {
                    mIsToBottom = false;
                }
            }
        }

        /// <summary>
        /// This is a linear search that returns the first item whose attach string matches, or
        /// null.
        /// </summary>
        CloneItem GetItemByAttach(string attach)
        {
            for(int i = 0; i < itemList.Count; i++)
            {
                CloneItem item = itemList[i];
                if(item.GetAttach() == attach)
                {
                    return item;
                }
            }

            return null;
        }

        public void JumpToAttach(string attach, bool next = true)
        {
            if (itemList.Count <= 0)
                return;

            Vector3 srcPos = mRectTransform.localPosition;
            // The string "-1" jumps to the bottom instead of to an item.
            if (attach == ("-1"))   // -1的情况需要跳到底
            {
                showRect.velocity = Vector2.zero;
                ContentToBottom(true);
                return;
            }

            // Nothing moves when no item matches or GetYAndH returns false.
            CloneItem item = GetItemByAttach(attach);
            if(item != null)    // item存在并且更新过size和localposition
            {
                float y;
                float h;
                if(item.GetYAndH(out y, out h))
                {
                    // For example, y -250 and h 40 give 290 with next set, or 250 without it. X
                    // and Z keep their current values.
                    float offset = next ? h : 0f;
                    float delta = -y + offset;     // item y表示在content中的位置
                    delta = delta < 0 ? 0 : delta;
                    showRect.velocity = Vector2.zero;
                    mRectTransform.localPosition = new Vector3(srcPos.x, delta, srcPos.z);
                }
            }
        }
    }
}
