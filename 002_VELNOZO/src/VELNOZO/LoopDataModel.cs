/*
 * Keeps the ordered list of LoopItemData entries behind a UILoopListView, along with a pool of
 * recycled entries and an optional timed window that holds back appends. Entries come from
 * GetLoopItemData, which reuses pooled objects, and deletions hand them back through
 * EnqueueItemData. While a delayed refresh is pending, AddData puts new entries into a side cache.
 * Update counts that delay down with frame time, then RefreshDelayData appends the cache and the
 * finish callback runs. Structural changes set mRefreshDataIndex, and FreshAllDataIndex later
 * renumbers the entries and sends the view a map of old to new indices.
 */
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace VELNOZO
{
    public class LoopDataModel : UnityEngine.MonoBehaviour
    {
        protected UnityAction mDelayRefreshAction = null;
        /// <summary>
        /// Seconds left before cached appends are flushed; Update lowers it by Time.deltaTime each
        /// frame while waiting.
        /// </summary>
        protected float mDataRefreshLeftTime = 0f;
        /// <summary>
        /// While true, AddData routes new entries into mItemCacheDataList instead of the visible
        /// list.
        /// </summary>
        protected bool mIsWaittingRefreshData = false;
        /// <summary>
        /// Receives the old-to-new index map from FreshAllDataIndex. Init must set it before any
        /// renumbering finds a moved entry.
        /// </summary>
        protected UILoopListView mView;

        private List<LoopItemData> mItemDataList = new List<LoopItemData>();
        /// <summary>
        /// Entries added during a delay window; RefreshDelayData appends them in arrival order.
        /// </summary>
        private List<LoopItemData> mItemCacheDataList = new List<LoopItemData>();
        /// <summary>
        /// Pool of recycled entries; each entry is Reset as it enters.
        /// </summary>
        private Queue<LoopItemData> mDataQueue = new Queue<LoopItemData>();
        /// <summary>
        /// Reused scratch map from old index to new index. It is cleared before and after each
        /// notification.
        /// </summary>
        private Dictionary<int,int> mChangeList = new Dictionary<int, int>();

        /// <summary>
        /// Set by inserts, deletes that shift later entries, and cache flushes. FreshAllDataIndex
        /// consumes and clears it.
        /// </summary>
        protected bool mRefreshDataIndex = false;

        public int ItemCount { get { return mItemDataList.Count; } }

        /// <summary>
        /// Counts down only while waiting. A delay of 0.5 with 0.2 s frames fires on the third
        /// frame, at -0.1. The cache is flushed before the finish action runs, so the action
        /// already sees the appended entries.
        /// </summary>
        public void Update()
        {
            if(mIsWaittingRefreshData)
            {
                mDataRefreshLeftTime -= UnityEngine.Time.deltaTime;
                if(mDataRefreshLeftTime <= 0f)
                {
                    mIsWaittingRefreshData = false;
                    RefreshDelayData();
                    mDelayRefreshAction?.Invoke();
                }
            }
        }

        public void Init(UILoopListView view)
        {
            mView = view;
        }

        /// <summary>
        /// Entries still cached from an earlier window are flushed first, so starting a new window
        /// does not drop them. With flag false this call only flushes; with flag true a new window
        /// of delay seconds starts and later AddData calls are held back.
        /// </summary>
        public void SetDelayRefresh(float delay, bool flag)
        {
            RefreshDelayData();
            if(flag)
            {
                mItemCacheDataList.Clear();
                mDataRefreshLeftTime = delay;
                mIsWaittingRefreshData = true;
            }
        }

        public void SetDelayRefreshAction(UnityAction finishAction)
        {
            mDelayRefreshAction = finishAction;
        }

        /// <summary>
        /// Returns null rather than throwing when the index is out of range.
        /// </summary>
        public LoopItemData GetItemDataByIndex(int index)
        {
            if(index < 0 || index >= mItemDataList.Count)
            {
                return null;
            }
            return mItemDataList[index];
        }

        /// <summary>
        /// Linear search that returns the first entry with a matching ItemId, or null.
        /// </summary>
        public LoopItemData GetItemDataByItemId(int itemId)
        {
            int count = mItemDataList.Count;
            for(int i=0;i<count;i++)
            {
                if(mItemDataList[i].ItemId == itemId)
                {
                    return mItemDataList[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Compares Itemguid, and the first match wins.
        /// </summary>
        public LoopItemData GetItemDataByGUID(long itemguid)
        {
            int count = mItemDataList.Count;
            for (int i = 0; i < count; i++)
            {
                if (mItemDataList[i].Itemguid == itemguid)
                {
                    return mItemDataList[i];
                }
            }
            return null;
        }

        public LoopItemData GetItemDataByArgs(string itemArgs)
        {
            int count = mItemDataList.Count;
            for (int i = 0; i < count; i++)
            {
                if (mItemDataList[i].ItemArgs == itemArgs)
                {
                    return mItemDataList[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Pools the current entries, then builds len new ones numbered 0..len-1. Each array passed
        /// must hold at least len elements; a null guidlist or argslist gives 0 or an empty string.
        /// During a delay window the new entries land in the cache instead.
        /// </summary>
        public void InitDataList(UILoopListView view, int len, string [] prefabNamelist, int [] itemidlist, long [] guidlist=null, string[] argslist=null)
        {
            ClearData();
            for(int i=0;i<len;i++)
            {
                LoopItemData itemdata = GetLoopItemData();
                itemdata.Init(view, prefabNamelist[i], itemidlist[i], guidlist != null ? guidlist[i] : 0, argslist != null ? argslist[i] : "");
                itemdata.SetDataIndex(i);
                AddData(itemdata);
            }
        }

        /// <summary>
        /// Unlike InitDataList, this assigns no DataIndex and does not set mRefreshDataIndex.
        /// </summary>
        public void AddDataList(UILoopListView view, int len, string[] prefabNamelist, int[] itemidlist, long[] guidlist = null, string[] argslist = null)
        {
            for(int i=0;i<len;i++)
            {
                LoopItemData itemdata = GetLoopItemData();
                itemdata.Init(view, prefabNamelist[i], itemidlist[i], guidlist != null ? guidlist[i] : 0, argslist != null ? argslist[i] : "");
                AddData(itemdata);
            }
        }

        /// <summary>
        /// Builds all entries first, then inserts them as one block at index, so existing entries
        /// from index onward shift by len. It always bypasses the delay cache, and a later
        /// FreshAllDataIndex call is needed to renumber and notify the view.
        /// </summary>
        public void AddRangeDataList(UILoopListView view, int index, int len, string[] prefabNamelist, int[] itemidlist, long[] guidlist = null, string[] argslist = null)
        {
            List<LoopItemData> itemlist = new List<LoopItemData>();
            for (int i = 0; i < len; i++)
            {
                LoopItemData itemdata = GetLoopItemData();
                itemdata.Init(view, prefabNamelist[i], itemidlist[i], guidlist != null ? guidlist[i] : 0, argslist != null ? argslist[i] : "");
                itemlist.Add(itemdata);
            }
            InsertRangeData(index, itemlist);
        }

        /// <summary>
        /// Swaps positions only; neither DataIndex nor mRefreshDataIndex changes.
        /// </summary>
        public void ExchangeData(int index1, int index2)
        {
            LoopItemData tmp = mItemDataList[index1];
            LoopItemData tmp2 = mItemDataList[index2];
            mItemDataList[index1] = tmp2;
            mItemDataList[index2] = tmp;
        }

        /// <summary>
        /// Marks indices dirty but does not renumber; that waits for the next FreshAllDataIndex
        /// call.
        /// </summary>
        public void InsertData(int index, LoopItemData data)
        {
            mItemDataList.Insert(index, data);
            mRefreshDataIndex = true;
        }

        public void InsertRangeData(int index, List<LoopItemData> datas)
        {
            mItemDataList.InsertRange(index, datas);
            mRefreshDataIndex = true;
        }

        /// <summary>
        /// This overload renumbers immediately, so the view learns of every entry the insert
        /// shifted.
        /// </summary>
        public void InsertData(UILoopListView view, int index, string prefabName, int itemid, long guid, string args)
        {
            LoopItemData itemdata = GetLoopItemData();
            itemdata.Init(view, prefabName, itemid, guid, args);
            InsertData(index, itemdata);
            FreshAllDataIndex();
        }

        /// <summary>
        /// The only path that honours the delay window; inserts always go straight into the visible
        /// list.
        /// </summary>
        public void AddData(LoopItemData data)
        {
            if (mIsWaittingRefreshData)
            {
                mItemCacheDataList.Add(data);
            }
            else
            {
                mItemDataList.Add(data);
            }
        }

        public void AddData(UILoopListView view, string prefabName, int itemid, long guid, string args)
        {
            LoopItemData itemdata = GetLoopItemData();
            itemdata.Init(view, prefabName, itemid, guid, args);
            // Uses the visible count as the index. If the entry is cached instead, the flush later
            // renumbers it to its real position.
            itemdata.SetDataIndex(ItemCount);
            AddData(itemdata);
        }

        /// <summary>
        /// The entry is pooled before removal. Indices are marked dirty only when later entries
        /// shift: with 5 entries, deleting index 2 moves old 3 and 4 to 2 and 3, and the view gets
        /// {3:2, 4:3}, while deleting index 4 shifts nothing. Returns false when the index is out
        /// of range.
        /// </summary>
        public bool DeleteDataByIndex(int dataIndex)
        {
            int count = mItemDataList.Count;
            if (dataIndex < 0 || dataIndex >= count)
            {
                return false;
            }
            EnqueueItemData(mItemDataList[dataIndex]);
            mItemDataList.RemoveAt(dataIndex);
            if ((dataIndex >= 0) && (dataIndex < count - 1))
            {
                mRefreshDataIndex = true;
            }
            FreshAllDataIndex();
            return true;
        }

        /// <summary>
        /// Deletes only the first match and returns its position before removal, or -1.
        /// </summary>
        public int DeleteDataByGUID(int guid)
        {
            int count = mItemDataList.Count;
            for (int i = 0; i < count; i++)
            {
                if (mItemDataList[i].CheckGUID(guid))
                {
                    DeleteDataByIndex(i);
                    return i;
                }
            }
            return -1;
        }

        public int DeleteDataByItemid(int itemid)
        {
            int count = mItemDataList.Count;
            for (int i = 0; i < count; i++)
            {
                if (mItemDataList[i].CheckItemId(itemid))
                {
                    DeleteDataByIndex(i);
                    return i;
                }
            }
            return -1;
        }

        public int DeleteDataByItemguid(long itemguid)
        {
            int count = mItemDataList.Count;
            for (int i = 0; i < count; i++)
            {
                if (mItemDataList[i].CheckItemguid(itemguid))
                {
                    DeleteDataByIndex(i);
                    return i;
                }
            }
            return -1;
        }

        public int DeleteDataByItemArgs(string itemArgs)
        {
            int count = mItemDataList.Count;
            for (int i = 0; i < count; i++)
            {
                if (mItemDataList[i].CheckArgs(itemArgs))
                {
                    DeleteDataByIndex(i);
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Each returned index is the position at the moment of that deletion, so later ones
        /// already reflect earlier removals. Ids that are not found are skipped.
        /// </summary>
        public List<int> DeleteDataByItemidList(int[] itemidlist)
        {
            List<int> retlist = new List<int>();
            for (int i = 0; i < itemidlist.Length; i++)
            {
                int retidx = DeleteDataByItemid(itemidlist[i]);
                if (retidx >= 0)
                {
                    retlist.Add(retidx);
                }
            }
            return retlist;
        }

        /// <summary>
        /// Indices apply one after another to the shrinking list: on five entries, {1, 2} removes
        /// original entries 1 and 3. Only indices that were in range are returned.
        /// </summary>
        public List<int> DeleteDataByIndexList(int [] indexlist)
        {
            List<int> retlist = new List<int>();
            for (int i = 0; i < indexlist.Length; i++)
            {
                if (DeleteDataByIndex(indexlist[i]))
                {
                    retlist.Add(indexlist[i]);
                }
            }
            return retlist;
        }

        /// <summary>
        /// Pools every entry and empties the list without marking indices dirty, so no change map
        /// is sent.
        /// </summary>
        public void ClearData()
        {
            for (int i = 0; i < mItemDataList.Count; i++)
            {
                EnqueueItemData(mItemDataList[i]);
            }
            mItemDataList.Clear();
        }

        public void MarkData(int index, bool mark)
        {
            if (index < 0 || index >= mItemDataList.Count)
            {
                return;
            }

            mItemDataList[index].Marked = mark;
        }

        public void UnMarkAllData()
        {
            for (int i = mItemDataList.Count - 1; i >= 0; i--)
            {
                mItemDataList[i].Marked = false;
            }
        }

        public void MarkAllData()
        {
            for (int i = mItemDataList.Count - 1; i >= 0; i--)
            {
                mItemDataList[i].Marked = true;
            }
        }

        /// <summary>
        /// Returns true when at least one entry was removed.
        /// </summary>
        public bool DeleteAllMarkData()
        {
            int oldnum = mItemDataList.Count;
            for (int i = 0; i < mItemDataList.Count; i++)
            {
                if (mItemDataList[i].Marked)
                {
                    EnqueueItemData(mItemDataList[i]);
                }
            }
            mItemDataList.RemoveAll(it => it.Marked);
            if (oldnum != mItemDataList.Count)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Does nothing unless mRefreshDataIndex is set. Each entry whose stored DataIndex differs
        /// from its position takes the new position, and its old index is recorded as a key; if two
        /// moved entries had the same old index, the later one overwrites the earlier. The view is
        /// called once with the shared map, which is cleared right after, so a handler must copy it
        /// to keep it.
        /// </summary>
        public void FreshAllDataIndex()
        {
            if (mRefreshDataIndex)
            {
                mRefreshDataIndex = false;
                mChangeList.Clear();
                int count = mItemDataList.Count;
                int changecount = 0;
                for (int i = 0; i < count; i++)
                {
                    int oldindex = mItemDataList[i].DataIndex;
                    bool moved = mItemDataList[i].SetDataIndex(i);
                    if (moved){
                        mChangeList[oldindex] = i;
                        changecount++;
                    }
                }
                if(changecount > 0)
                {
                    this.mView.InvokeChangeIndexAction(mChangeList);
                    mChangeList.Clear();
                }
            }
        }

        /// <summary>
        /// The waiting flag is cleared first so that AddData appends to the visible list rather
        /// than back into the cache. The flushed entries are then renumbered and reported through
        /// FreshAllDataIndex.
        /// </summary>
        public void RefreshDelayData()
        {
            mIsWaittingRefreshData = false;
            if (mItemCacheDataList.Count > 0)
            {
                mRefreshDataIndex = true;
                for (int i = 0; i < mItemCacheDataList.Count; i++)
                {
                    AddData(mItemCacheDataList[i]);
                }
                mItemCacheDataList.Clear();

                FreshAllDataIndex();
            }
        }

        /// <summary>
        /// Reuses a pooled entry when one is available, otherwise allocates a new one.
        /// </summary>
        public LoopItemData GetLoopItemData()
        {
            LoopItemData loopItem = DequeueItemData();
            if (loopItem == null)
            {
                loopItem = new LoopItemData();
            }
            return loopItem;
        }

        /// <summary>
        /// Unlike DeleteDataByIndex, this neither marks indices dirty nor renumbers.
        /// </summary>
        public bool RecycleItemData(int idx)
        {
            if (mItemDataList.Count <= idx)
            {
                return false;
            }
            LoopItemData itemData = mItemDataList[idx];
            mItemDataList.RemoveAt(idx);
            EnqueueItemData(itemData);
            return true;
        }

        public LoopItemData DequeueItemData()
        {
            if (mDataQueue.Count > 0)
            {
                return mDataQueue.Dequeue();
            }
            return null;
        }

        /// <summary>
        /// The Contains check is a linear scan that keeps one object from being pooled twice.
        /// Otherwise a second dequeue would hand out the same object again. Returns false when the
        /// entry was already pooled.
        /// </summary>
        public bool EnqueueItemData(LoopItemData item)
        {
            if (!mDataQueue.Contains(item))
            {
                item.Reset();
                mDataQueue.Enqueue(item);
                return true;
            }
            return false;
        }
    }
}
