/*
 * Keeps a number of instances of a widget prefab under this transform and calls a callback with
 * each one's 1-based index so the caller can fill it in. CreateItems grows or shrinks the list to
 * the requested count, either all at once or, in slow mode, by a coroutine that adds FrameNum
 * items per frame. With mUsePool, removed items are deactivated and kept for reuse instead of
 * being destroyed. The callback is cleared once creation finishes, so later RefreshItem calls do
 * nothing until the next CreateItems.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace VELNOZO
{
    public class VELNOZOGridLayoutGroup : MonoBehaviour
    {
        [HideInInspector]
        public enum CreatType
        {
            eCreatNomal = 0,
            eCreatSlow = 1,
        }
        
        public bool mUsePool;
        public VELNOZOWidgetBase mItemPrefab;

        public bool mInLocal = false;
        public bool mInChild = false;
        
        private Transform mTrans;
        private readonly List<VELNOZOWidgetBase> mGridList = new List<VELNOZOWidgetBase>();
        private readonly List<VELNOZOWidgetBase> mPoolList = new List<VELNOZOWidgetBase>();
        private int totalNum;
        private bool isInit = false;
        private Action<int> refreshCallBack;
        public int FrameNum = 2;
        public CreatType creatMode = CreatType.eCreatNomal;

    #region 异帧加载
        Coroutine mCreatCoroutine = null;
    #endregion
        void Awake()
        {
            Init();
        }

        void Init()
        {
            if (!isInit)
            {
                isInit = true;
                if (mTrans == null)
                {
                    mTrans = transform;
                }
            }
        }

        public virtual void CreateItems(int num, Action<int> callback)
        {
            Init();
            refreshCallBack = callback;
            totalNum = num;
            // Hiding the prototype leaves only the created copies visible; AddItem activates each
            // copy itself.
            if (mInLocal || mInChild)
            {
                //在本地情况下，隐藏原型Item;
                mItemPrefab.gameObject.SetActive(false);
            }

            if (creatMode == CreatType.eCreatNomal)
            {
                CreateItemsQuick(num);
            }
            else if(creatMode == CreatType.eCreatSlow)
            {
                // A newer call stops an unfinished slow build, so two coroutines never add items
                // at once.
                if (mCreatCoroutine != null)
                {
                    StopCoroutine(mCreatCoroutine);
                }
                mCreatCoroutine = StartCoroutine(CreateItemsSlow(num));
            }
        }

        /// <summary>
        /// With 3 items and num 5, two items are added and the callback runs for indices 1 to 5;
        /// with num 2, one item is removed and the callback runs for 1 and 2.
        /// </summary>
        protected virtual void CreateItemsQuick(int num)
        {
            var curLen = mGridList.Count;
            var diffNum = num - curLen;
            if (diffNum < 0)
                ClearItems(-diffNum);
            else
                for (int i = 0; i < diffNum; i++)
                    AddItem();

            for (int i = 0; i < num; i++)
            {
                RefreshItem(i);
            }
            refreshCallBack = null;
        }

        /// <summary>
        /// Items already present are refreshed in this frame and the rest are added by
        /// IE_AddExpandCount. With FrameNum 2, 3 existing items and num 7, indices 1 to 3 refresh
        /// now and items 4 to 7 are added two at a time, with two end-of-frame waits.
        /// </summary>
        protected IEnumerator CreateItemsSlow(int num)
        {
            
            var curLen = mGridList.Count;
            var diffNum = num - curLen;
            if (diffNum < 0)
            {
                ClearItems(-diffNum);
            }
            
            var curNum = mGridList.Count;
            if (curNum > 0)
            {
                for (int i = 0; i < curNum; i++)
                    RefreshItem(i);
            }
            if (curNum < num)
            {
                yield return IE_AddExpandCount(num - curNum);
            }

            mCreatCoroutine = null;
            refreshCallBack = null;
        }
        
        /// <summary>
        /// Adds items up to totalNum, which CreateItems set, waiting for the end of the frame after
        /// every FrameNum items.
        /// </summary>
        IEnumerator IE_AddExpandCount(int num)
        {
            if (creatMode == CreatType.eCreatSlow)
            {
                var curFrameNum = 0;
                var curNum = mGridList.Count;
                for (int i = curNum; i < totalNum; i++)
                {
                    AddItem();
                    RefreshItem(i);
                    if (++curFrameNum >= FrameNum)
                    {
                        curFrameNum = 0;
                        yield return Yielders.EndOfFrame;
                    }
                }
            }
        }
        

        public virtual List<VELNOZOWidgetBase> GetGridList()
        {
            return mGridList;
        }

        /// <summary>
        /// Returns null for an index past the end of the list.
        /// </summary>
        public virtual VELNOZOWidgetBase GetItem(int idx)
        {
            int len = mGridList.Count;
            if (idx >= len)
                return null;
            return mGridList[idx];
        }

        public virtual void ClearAllItems()
        {
            ClearItems(mGridList.Count);
        }

        protected virtual void ClearItems(int num)
        {
            for (int i = 0; i < num; i++)
            {
                RemoveItem();
            }
        }

        public virtual void RemoveItem()
        {
            VELNOZOWidgetBase item = mGridList.Pop();
            // The removed item goes to the pool deactivated, or is destroyed when pooling is off.
            if (mUsePool)
            {
                item.gameObject.SetActive(false);
                mPoolList.Add(item);
            }
            else
            {
                Destroy(item.gameObject);
            }
        }

        public virtual void AddItem()
        {
            Init();
            // A pooled item is reactivated and reused before any new instance is made; new
            // instances are parented to this transform.
            if (mUsePool && mPoolList.Count > 0)
            {
                VELNOZOWidgetBase item = mPoolList.Pop();
                item.gameObject.SetActive(true);
                mGridList.Add(item);
                return;
            }

            VELNOZOWidgetBase newItem = Instantiate(mItemPrefab, mTrans);
            newItem.gameObject.SetActive(true);
            mGridList.Add(newItem);
        }

        public virtual void RefreshItem(int idx)
        {
            // The callback gets 1-based indices: item 0 is reported as 1.
            refreshCallBack?.Invoke(idx + 1);
        }
    }
}
