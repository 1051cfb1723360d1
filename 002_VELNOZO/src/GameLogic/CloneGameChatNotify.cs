/*
 * Positions chat-style clone items inside a ScrollRect's content by setting each anchoredPosition
 * by hand. InvokeAction sends layout-refresh, delete and destroy-all notifications to AddItem,
 * DeleteItem and DeleteAll. Adds and deletes keep itemList sorted by mOrder. FreshItemList then
 * stacks the items from the start offsets plus spacing and records the total extent, never smaller
 * than the viewport's original size. FreshContentSize applies that size to this content, and the
 * view is then scrolled. Awake caches the viewport's original size and the rect transforms, so
 * showRect must be assigned.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace GameLogic
{
    public class CloneGameChatNotify : CloneGameNotify
    {
        public int spacePosX = 10;
        public int spacePosY = 10;
        public int itemOffsetX = 3;
        public int itemOffsetY = -3;

        public enum LayoutDirectionType
        {
            eHorizontal,
            eVertical
        }
        public LayoutDirectionType LayoutDirection;

        public ScrollRect showRect;

        protected List<CloneItem> itemList = new List<CloneItem>();
        protected float m_XWidth;
        protected float m_YHeight;
        protected float showRectOrginWidth;
        protected float showRectOrginHeight;
        protected bool isRectChanged = false;
        protected RectTransform showRectRectTransform;
        protected Lua.TweenerProxy m_TweenerProxy = null;

        protected LayoutGroup mLayoutGroup;
        protected CloneLayout mContentSizeFitter;

        protected UnityEngine.Events.UnityAction<float, float> mContentSizeFitterAction = null;
        protected RectTransform mRectTransform;

        /// <summary>
        /// The viewport size is captured once here and later used as the minimum content size.
        /// </summary>
        void Awake()
        {
            showRectRectTransform = showRect.GetComponent<RectTransform>();
            showRectOrginWidth = showRectRectTransform.sizeDelta.x;
            showRectOrginHeight = showRectRectTransform.sizeDelta.y;
            mRectTransform = gameObject.GetComponent<RectTransform>();
        }

        public override void InvokeAction(CloneItem item, CloneGameNotifyType flag)
        {
            switch(flag)
            {
                case CloneGameNotifyType.eLayoutFresh:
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
        /// A hidden-on-load item is still added and sorted, but the layout is not refreshed. Its
        /// position is set by the next add or delete that does refresh.
        /// </summary>
        public void AddItem(CloneItem item)
        {
            itemList.Add(item);
            Sort();
            if (!item.mShowItemOnLoaded)
                return;
            // The order matters: positions give the extent, the extent sets the content height,
            // and MoveContentToLastBottom reads that height.
            FreshItemList();
            FreshContentSize();
            MoveContentToLastBottom();
        }

        public void SetContentSizeFitterChangeAction(UnityEngine.Events.UnityAction<float, float> action)
        {
            mContentSizeFitterAction = action;
        }

        public void DeleteItem(CloneItem item)
        {
            itemList.Remove(item);
            Sort();
            FreshItemList();
            FreshContentSize();
            MoveContentToBottom();
        }

        /// <summary>
        /// Only the list is cleared; item positions and content size are left as they were.
        /// </summary>
        public void DeleteAll()
        {
            itemList.Clear();
        }

        /// <summary>
        /// For example, with a vertical layout, itemOffsetY -3, spacing 10 and heights 40 and 60,
        /// items sit at -3 and -53 and cacheOffsetY ends at -113. With an original viewport height
        /// of 300, m_YHeight becomes 300. In horizontal mode only X advances, so every item keeps Y
        /// = itemOffsetY.
        /// </summary>
        public void FreshItemList()
        {
            float cacheOffsetX = itemOffsetX;
            float cacheOffsetY = itemOffsetY;

            bool isHorizontal = LayoutDirection == LayoutDirectionType.eHorizontal;

            for (int i = 0; i < itemList.Count; i++)
            {
                RectTransform rectTransform = itemList[i].mGameobject.GetComponent<RectTransform>();
                float itemHeight = rectTransform.sizeDelta.y;
                float itemWidth = rectTransform.sizeDelta.x;

                rectTransform.anchoredPosition = new Vector2(cacheOffsetX, cacheOffsetY);
                if (isHorizontal)
                {
                    cacheOffsetX += (itemWidth + spacePosX);
                }
                else
                {
                    cacheOffsetY -= (itemHeight + spacePosY);
                }
            }

            float xWidth = Mathf.Abs(cacheOffsetX);
            float yHeight = Mathf.Abs(cacheOffsetY);

            m_XWidth = xWidth > showRectOrginWidth ? xWidth : showRectOrginWidth;
            m_YHeight = yHeight > showRectOrginHeight ? yHeight : showRectOrginHeight;
        }

        Vector2 GetShowRectSizeDelta()
        {
            return showRectRectTransform.sizeDelta;
        }

        public void FreshContentSize()
        {
            GetComponent<RectTransform>().sizeDelta = new Vector2(m_XWidth, m_YHeight);
            
        }

        public void Fresh()
        {
            FreshContentSize();
        }

        /// <summary>
        /// Zeroing the velocity stops ScrollRect inertia from carrying on after the jump.
        /// </summary>
        protected void MoveContentToLastBottom()
        {
            showRect.velocity = Vector2.zero;
            
            float objHeight = mRectTransform.sizeDelta.y;
            Vector2 objAnchoredPos = mRectTransform.anchoredPosition;
            Vector2 maskLocation = showRectRectTransform.sizeDelta;

            // This sums the heights of all but the last item, starting from itemOffsetY, to get
            // the Y offset of the last item's top.
            float allItemH = itemOffsetY;
            for (int i = 0; i < itemList.Count - 1; i++)
            {
                float itemHeight = itemList[i].mGameobject.GetComponent<RectTransform>().sizeDelta.y;
                allItemH -= (itemHeight + spacePosY);
            }
            // The larger of the two deltas is taken, then capped at 0. For example, with content
            // height 500, viewport 300 and last item top at 420, delta is -80, tempDelta is -200,
            // and Y becomes -80.
            float delta = Mathf.Abs(allItemH) - objHeight;
            float tempDelta = maskLocation.y - objHeight;
            delta = delta > tempDelta ? delta : tempDelta;
            delta = delta < 0 ? delta : 0;
            mRectTransform.anchoredPosition = new Vector2(objAnchoredPos.x, delta);
        }

        protected void MoveContentToBottom()
        {
            showRect.velocity = Vector2.zero;
            
            Vector2 objAnchoredPos = mRectTransform.anchoredPosition;
            // This resets to Y = 0 and keeps X.
            mRectTransform.anchoredPosition = new Vector2(objAnchoredPos.x, 0);
        }

        protected void Sort()
        {
            // List.Sort is unstable, so items with equal mOrder may swap places.
            itemList.Sort((a, b) =>
            {
                return a.mOrder.CompareTo(b.mOrder);
            });
        }
    }
}
