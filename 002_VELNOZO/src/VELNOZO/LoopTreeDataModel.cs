/*
 * Holds the ordered LoopTreeItemData entries behind a UILoopTreeView, along with a pool of
 * recycled entries and a timed window that holds back appends. Entries come from GetLoopItemData,
 * which reuses pooled objects, and every deletion path returns them through EnqueueItemData, which
 * clears their content. While a delayed refresh is pending, AddData sends new entries to a side
 * cache. Update counts the delay down, then RefreshDelayData appends the cache and the finish
 * callback runs. Inserts, deletes that shift later entries, and cache flushes set
 * mRefreshDataIndex, after which FreshAllDataIndex renumbers the entries and passes the view a map
 * from old to new index.
 */
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace VELNOZO
{
    /// <summary>
    /// One row's data: prefab name, item id, item guid, argument string, current list index and a
    /// mark flag. It also carries a GUID taken from a static counter when the object is
    /// constructed.
    /// </summary>
    public class LoopTreeItemData
    {
        /// <summary>
        /// Shared by all instances and incremented in each constructor, so the first object gets
        /// GUID 1, the second 2, and so on.
        /// </summary>
        private static int m_guid;
        /// <summary>
        /// Fixed for the object's lifetime. Reset leaves it alone, so a pooled entry keeps its GUID
        /// when reused.
        /// </summary>
        public int GUID;
        public string PrefabName;
        public int ItemId;
        public string ItemArgs;
        /// <summary>
        /// Stays -1 until SetDataIndex assigns a position.
        /// </summary>
        public int DataIndex = -1;
        public long Itemguid;
        public bool Marked;

        private UILoopTreeView mView;

        public LoopTreeItemData()
        {
            m_guid++;
            GUID = m_guid;
        }

        /// <summary>
        /// Clears only the content fields. GUID, DataIndex and mView keep their values, so a reused
        /// entry starts with its previous DataIndex.
        /// </summary>
        public void Reset()
        {
            PrefabName = string.Empty;
            ItemId = 0;
            ItemArgs = string.Empty;
            Itemguid = 0;
            Marked = false;
        }

        /// <summary>
        /// Each longer overload calls the next shorter one and then sets one more field. The
        /// five-argument form therefore sets view, prefab, item id, item guid and args.
        /// </summary>
        public void Init(UILoopTreeView view,string prefabName)
        {
            mView = view;
            PrefabName = prefabName;
        }
        public void Init(UILoopTreeView view, string prefabName, int itemid)
        {
            Init(view,prefabName);
            ItemId = itemid;
        }
        public void Init(UILoopTreeView view, string prefabName, int itemid, long itemguid)
        {
            Init(view, prefabName, itemid);
            Itemguid = itemguid;
        }
        public void Init(UILoopTreeView view, string prefabName, int itemid, long itemguid, string args)
        {
            Init(view, prefabName, itemid, itemguid);
            ItemArgs = args;
        }

        /// <summary>
        /// Returns true only when the index actually changed; FreshAllDataIndex uses this to decide
        /// which entries moved.
        /// </summary>
        public bool SetDataIndex(int dataIndex)
        {
            if (DataIndex == dataIndex)
            {
                return false;
            }
            DataIndex = dataIndex;
            return true;
        }

        /// <summary>
        /// Compares the constructor-assigned GUID, not Itemguid.
        /// </summary>
        public bool CheckGUID(int id)
        {
            return GUID == id;
        }

        public bool CheckItemId(int itemid)
        {
            return ItemId == itemid;
        }

        public bool CheckItemguid(long itemguid)
        {
            return Itemguid == itemguid;
        }

        public bool CheckArgs(string args)
        {
            return ItemArgs == args;
        }
    }

    public class LoopTreeDataModel : UnityEngine.MonoBehaviour
    {
        protected UnityAction mDelayRefreshAction = null;
        /// <summary>
        /// Seconds left in the delay window; Update lowers it by Time.deltaTime.
        /// </summary>
        protected float mDataRefreshLeftTime = 0f;
        /// <summary>
        /// While true, AddData sends new entries to mItemCacheDataList instead of the visible list.
        /// </summary>
        protected bool mIsWaittingRefreshData = false;
        /// <summary>
        /// Init must set this before FreshAllDataIndex finds a moved entry, because that method
        /// calls the view directly.
        /// </summary>
        protected UILoopTreeView mView;        

        private List<LoopTreeItemData> mItemDataList = new List<LoopTreeItemData>();
        /// <summary>
        /// Entries added during a delay window, appended in arrival order when the window ends.
        /// </summary>
        private List<LoopTreeItemData> mItemCacheDataList = new List<LoopTreeItemData>();
        /// <summary>
        /// Pool of recycled entries, each Reset as it is added.
        /// </summary>
        private Queue<LoopTreeItemData> mDataQueue = new Queue<LoopTreeItemData>();
        /// <summary>
        /// Scratch map from old to new index, reused across calls and emptied after each
        /// notification.
        /// </summary>
        private Dictionary<int, int> mChangeList = new Dictionary<int, int>();

        /// <summary>
        /// Set by inserts, deletes of entries that were not last, and cache flushes. Cleared by
        /// FreshAllDataIndex.
        /// </summary>
        protected bool mRefreshDataIndex = false;
        public int ItemCount { get { return mItemDataList.Count; } }

        /// <summary>
        /// Counts down only while waiting; a 0.3 s delay with 0.1 s frames fires once the time
        /// reaches zero or below. The cache is flushed before the finish action runs, so the action
        /// sees the appended entries.
        /// </summary>
        public void Update()
        {
            if (mIsWaittingRefreshData)
            {
                mDataRefreshLeftTime -= UnityEngine.Time.deltaTime;
                if (mDataRefreshLeftTime <= 0f)
                {
                    mIsWaittingRefreshData = false;
                    RefreshDelayData();
                    mDelayRefreshAction?.Invoke();
                }
            }
        }

        public void Init(UILoopTreeView view)
        {
            mView = view;
        }

        /// <summary>
        /// Pending cached entries are flushed first so a new window never drops them. With flag
        /// false this only flushes; with flag true a new window of delay seconds begins and later
        /// AddData calls are held back.
        /// </summary>
        public void SetDelayRefresh(float delay, bool flag)
        {
            RefreshDelayData();
            if (flag)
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
        /// Returns null for an out-of-range index instead of throwing.
        /// </summary>
        public LoopTreeItemData GetItemDataByIndex(int index)
        {
            if (index < 0 || index >= mItemDataList.Count)
            {
                return null;
            }
            return mItemDataList[index];
        }

        /// <summary>
        /// Linear search; returns the first entry with that ItemId, or null.
        /// </summary>
        public LoopTreeItemData GetItemDataByItemId(int itemId)
        {
            int count = mItemDataList.Count;
            for (int i = 0; i < count; i++)
            {
                if (mItemDataList[i].ItemId == itemId)
                {
                    return mItemDataList[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Compares Itemguid, not the counter-based GUID that DeleteDataByGUID uses.
        /// </summary>
        public LoopTreeItemData GetItemDataByGUID(long itemguid)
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

        public LoopTreeItemData GetItemDataByArgs(string itemArgs)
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
        /// Pools the current entries, then creates len entries that all share prefabName, numbered
        /// 0..len-1. Optional arrays must hold at least len elements when given; null gives 0 or an
        /// empty string. During a delay window the entries go to the cache.
        /// </summary>
        public void InitDataList(UILoopTreeView view, int len, string prefabName, int [] itemidlist = null, long[] guidlist = null, string[] argslist = null)
        {
            ClearData();
            for (int i = 0; i < len; i++)
            {
                LoopTreeItemData itemdata = GetLoopItemData();
                itemdata.Init(view,prefabName, itemidlist!=null?itemidlist[i]:0, guidlist!=null?guidlist[i]:0, argslist != null ? argslist[i]:"");
                itemdata.SetDataIndex(i);
                AddData(itemdata);
            }
        }

        /// <summary>
        /// Same as InitDataList, except each entry takes its own prefab name, so prefabName must
        /// hold at least len names.
        /// </summary>
        public void InitDataArray(UILoopTreeView view, int len, string[] prefabName, int[] itemidlist = null, long[] guidlist = null, string[] argslist = null)
        {
            ClearData();
            for (int i = 0; i < len; i++)
            {
                LoopTreeItemData itemdata = GetLoopItemData();
                itemdata.Init(view, prefabName[i], itemidlist != null ? itemidlist[i] : 0, guidlist != null ? guidlist[i] : 0, argslist != null ? argslist[i] : "");
                itemdata.SetDataIndex(i);
                AddData(itemdata);
            }
        }

        /// <summary>
        /// Appends with a shared prefab name and assigns no DataIndex. Fresh entries stay at -1 and
        /// reused ones keep their old value until a FreshAllDataIndex pass runs with the flag set.
        /// </summary>
        public void AddDataList(UILoopTreeView view, int len, string prefabName, int [] itemidlist = null, long [] guidlist = null, string[] argslist = null)
        {
            for (int i = 0; i < len; i++)
            {
                LoopTreeItemData itemdata = GetLoopItemData();
                itemdata.Init(view,prefabName, itemidlist != null ? itemidlist[i] : 0, guidlist != null ? guidlist[i] : 0, argslist != null ? argslist[i] : "");
                AddData(itemdata);
            }
        }

        public void AddDataArray(UILoopTreeView view, int len, string[] prefabNamelist, int[] itemidlist = null, long[] guidlist = null, string[] argslist = null)
        {
            for (int i = 0; i < len; i++)
            {
                LoopTreeItemData itemdata = GetLoopItemData();
                itemdata.Init(view, prefabNamelist[i], itemidlist != null ? itemidlist[i] : 0, guidlist != null ? guidlist[i] : 0, argslist != null ? argslist[i] : "");
                AddData(itemdata);
            }
        }

        /// <summary>
        /// Builds the whole block before inserting it at index in one step, shifting existing
        /// entries from index onward by len. It bypasses the delay cache, and renumbering waits for
        /// a later FreshAllDataIndex call.
        /// </summary>
        public void AddRangeDataList(UILoopTreeView view, int index, int len, string prefabName, int[] itemidlist = null, long[] guidlist = null, string[] argslist = null)
        {
            List<LoopTreeItemData> itemlist = new List<LoopTreeItemData>();
            for (int i = 0; i < len; i++)
            {
                LoopTreeItemData itemdata = GetLoopItemData();
                itemdata.Init(view, prefabName, itemidlist != null ? itemidlist[i] : 0, guidlist != null ? guidlist[i] : 0, argslist != null ? argslist[i] : "");
                itemlist.Add(itemdata);
            }
            InsertRangeData(index, itemlist);
        }

        /// <summary>
        /// Per-entry prefab variant of AddRangeDataList; prefabNamelist must hold at least len
        /// names.
        /// </summary>
        public void AddRangeDataArray(UILoopTreeView view, int index, int len, string[] prefabNamelist, int[] itemidlist = null, long[] guidlist = null, string[] argslist = null)
        {
            List<LoopTreeItemData> itemlist = new List<LoopTreeItemData>();
            for (int i = 0; i < len; i++)
            {
                LoopTreeItemData itemdata = GetLoopItemData();
                itemdata.Init(view, prefabNamelist[i], itemidlist != null ? itemidlist[i] : 0, guidlist != null ? guidlist[i] : 0, argslist != null ? argslist[i] : "");
                itemlist.Add(itemdata);
            }
            InsertRangeData(index, itemlist);
        }

        /// <summary>
        /// Swaps positions only, with no DataIndex update and no dirty flag.
        /// </summary>
        public void ExchangeData(int index1, int index2)
        {
            LoopTreeItemData tmp = mItemDataList[index1];
            LoopTreeItemData tmp2 = mItemDataList[index2];
            mItemDataList[index1] = tmp2;
            mItemDataList[index2] = tmp;
        }

        /// <summary>
        /// Marks indices dirty without renumbering; a later FreshAllDataIndex applies the shift.
        /// </summary>
        public void InsertData(int index, LoopTreeItemData data)
        {
            mItemDataList.Insert(index, data);
            mRefreshDataIndex = true;
        }

        public void InsertRangeData(int index, List<LoopTreeItemData> datas)
        {
            mItemDataList.InsertRange(index, datas);
            mRefreshDataIndex = true;
        }

        /// <summary>
        /// Renumbers right away, so the view is told about every entry the insert shifted.
        /// </summary>
        public void InsertData(UILoopTreeView view, int index, string prefabName, int itemid = 0, long guid = 0, string args = "")
        {
            LoopTreeItemData itemdata = GetLoopItemData();
            itemdata.Init(view, prefabName, itemid, guid, args);
            InsertData(index, itemdata);
            FreshAllDataIndex();
        }

        /// <summary>
        /// The only path that honours the delay window; inserts always go straight into the visible
        /// list.
        /// </summary>
        public void AddData(LoopTreeItemData data)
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

        public void AddData(UILoopTreeView view, string prefabName, int itemid = 0, long guid = 0, string args = "")
        {
            LoopTreeItemData itemdata = GetLoopItemData();
            itemdata.Init(view, prefabName, itemid, guid, args);
            // The visible count is used as the index; if the entry is cached instead, the flush
            // later corrects it to the real position.
            itemdata.SetDataIndex(ItemCount);
            AddData(itemdata);
        }

        /// <summary>
        /// Pools the entry before removing it. Only a removal that shifts later entries marks
        /// indices dirty: with 4 entries, deleting index 1 sends {2:1, 3:2}, while deleting index 3
        /// shifts nothing. Returns false when the index is out of range.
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
        /// Searches by the constructor-assigned GUID, deletes only the first match, and returns its
        /// position before removal, or -1.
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

        /// <summary>
        /// First match only; returns the pre-removal position, or -1.
        /// </summary>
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
        /// Each returned index is the position at the moment of that deletion, so it already
        /// reflects earlier removals in the same call. Missing ids are skipped.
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
        /// Indices apply one after another to a shrinking list: with five entries, {0, 0} removes
        /// the original first two. Only in-range indices are returned.
        /// </summary>
        public List<int> DeleteDataByIndexList(int[] indexlist)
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
        /// Pools every entry and empties the list without marking indices dirty, so the view
        /// receives no change map.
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
        /// Marked entries are collected and removed before they are pooled, because EnqueueItemData
        /// calls Reset, which clears Marked. Pooling first would leave them unmatched by RemoveAll.
        /// Returns true when anything was removed, and indices are not marked dirty here.
        /// </summary>
        public bool DeleteAllMarkData()
        {
            int oldnum = mItemDataList.Count;
            List<LoopTreeItemData> markedList = mItemDataList.FindAll(it => it.Marked);
            mItemDataList.RemoveAll(it => it.Marked);
            for (int i = 0; i < markedList.Count; i++)
            {
                EnqueueItemData(markedList[i]);
            }
            if (oldnum != mItemDataList.Count)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs only when mRefreshDataIndex is set. Every entry whose stored DataIndex differs from
        /// its position takes the new position, keyed by its old one. Two never-indexed entries
        /// both map from -1, so the map keeps only the later one's new index. The view gets the
        /// shared dictionary once, and it is cleared right after, so a handler must copy it to keep
        /// it.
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
                    if (moved)
                    {
                        mChangeList[oldindex] = i;
                        changecount++;
                    }
                }
                if (changecount > 0)
                {
                    this.mView.InvokeChangeIndexAction(mChangeList);
                    mChangeList.Clear();
                }
            }
        }

        /// <summary>
        /// Clears the waiting flag before appending so that AddData adds to the visible list rather
        /// than back into the cache. It then forces a renumber so the flushed entries get their
        /// positions and the view is notified.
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
        /// Reuses a pooled entry when one exists, otherwise allocates a new one with the next GUID.
        /// </summary>
        public LoopTreeItemData GetLoopItemData()
        {
            LoopTreeItemData loopItem = DequeueItemData();
            if (loopItem == null)
            {
                loopItem = new LoopTreeItemData();
            }
            return loopItem;
        }

        /// <summary>
        /// Unlike DeleteDataByIndex, this removes without marking indices dirty or renumbering.
        /// </summary>
        public bool RecycleItemData(int idx)
        {
            if (mItemDataList.Count <= idx)
            {
                return false;
            }
            LoopTreeItemData tempData = mItemDataList[idx];
            mItemDataList.RemoveAt(idx);
            EnqueueItemData(tempData);
            return true;
        }

        public LoopTreeItemData DequeueItemData()
        {
            if (mDataQueue.Count > 0)
            {
                return mDataQueue.Dequeue();
            }
            return null;
        }

        /// <summary>
        /// The Contains check is a linear scan that keeps one object from being queued twice.
        /// Otherwise two later dequeues would return the same object. Returns false when the entry
        /// is already pooled.
        /// </summary>
        public bool EnqueueItemData(LoopTreeItemData item)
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
