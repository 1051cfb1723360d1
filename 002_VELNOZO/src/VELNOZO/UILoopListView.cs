/*
 * Wraps a SuperScrollView LoopListView2 so callers can fill and edit a virtualized list by data
 * index, item id, guid or args string. Every edit goes to a LoopDataModel component, which Awake
 * finds or adds. SetNowItemCount then pushes the model's ItemCount to the view, and shown items
 * are refreshed only when the changed index is on screen. SetAction must run before any item
 * appears, because it registers the callbacks the view uses to get prefab names and items. When a
 * pooled item is bound to a different index, the fresh-data callback is invoked so the caller can
 * fill its widget.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using SuperScrollView;
using System;
using DG.Tweening;

namespace VELNOZO
{
    [APILevel(13, "UILoopListView by kwriter 20230614")]
    [RequireComponent(typeof(LoopListView2))]
    public class UILoopListView : MonoBehaviour
    {
        // 数据层
        LoopDataModel m_Model = null;
        // 表现层
        [HideInInspector]
        public LoopListView2 ListView = null;
        /// <summary>
        /// The caller's widget-fill handler. SetAction stores it, and InvokeFreshDataAction calls
        /// it whenever an item is bound to a new data index.
        /// </summary>
        protected UnityAction<int, VELNOZOWidgetBase> m_FreshDataAction = null;
        protected UnityAction<Dictionary<int, int>> m_ChangeIdxAction = null;

        /// <summary>
        /// The index used by the TestJump and TestDelete helpers.
        /// </summary>
        public int TestIndex = 0;
        void TestJump()
        {
            JumpIndex(TestIndex);
        }
        void TestDelete()
        {
            DeleteItemByItemIndex(TestIndex);
        }
        

        /// <summary>
        /// Resolves the model and the view once. Every public method below assumes both are set, so
        /// none of them should be called before Awake.
        /// </summary>
        protected void Awake()
        {
            if (!m_Model)
            {
                m_Model = this.gameObject.GetComponent<LoopDataModel>();
                if (!m_Model)
                    m_Model = this.gameObject.AddComponent<LoopDataModel>();
            }
            if (ListView == null)
                ListView = this.gameObject.GetComponent<LoopListView2>();

            m_Model.Init(this);
        }

        // lanbevo call this per frame
        protected void Update()
        {
            ListView.Update();
            m_Model.Update();
        }

        // 初始化列表数据
        // 重置当前ItemCount
        // 构造一份数据，其中包含不同的PrefabName的情况
        // name->prefab  itemid->index guid->index
        public void InitDataList(
            int len,
            string[] prefabNamelist,
            int[] itemidlist,
            long[] guidlist,
            string[] argslist)
        {
            // The view is emptied, with a reset, before the model is rebuilt. The new count is
            // applied afterwards without a reset.
            SetItemCount(0, true);

            m_Model.InitDataList(this, len, prefabNamelist, itemidlist, guidlist, argslist);

            SetNowItemCount(false);
        }
        
        /// <summary>
        /// Sets the view's count directly and ignores the model. SetNowItemCount is the version
        /// that copies the model's count.
        /// </summary>
        public void SetItemCount(int num, bool reset)
        {
            ListView.SetListItemCount(num, reset);
        }

        public void SetNowItemCount(bool reset)
        {
            ListView.SetListItemCount(m_Model.ItemCount, reset);
        }

        // PrefabItemData
        // ItemData:游戏数据层的数据
        // Item:游戏表现层的数据
        //
        // ItemData指向预制体: prefabName(constant once it created)
        // ListView找到对应预制体，指向当前Index下的元素
        // ItemData.Index:model<=>view
        //
        public void AddItemList(
            int len,
            string[] prefabNamelist,
            int[] itemidlist,
            long[] guidlist,
            string[] argslist)
        {
            // Only the count is updated here. No shown item is rebound.
            m_Model.AddDataList(this, len, prefabNamelist, itemidlist, guidlist, argslist);
            SetNowItemCount(false);
        }

        public void AddItem(
            string prefabName,
            int itemid,
            long guid,
            string args,
            bool jump)
        {
            // The jump happens after the count grows, so the new last index is within the view's
            // range.
            m_Model.AddData(this, prefabName, itemid, guid, args);
            SetNowItemCount(false);
            if (jump)
                JumpNewestIndex();
        }


        // 插入数据列表
        // 增加对应的索引
        // 重置当前ItemCount
        // 刷新
        // ItemCount
        public void InsertItemList(
            int index,
            int len,
            string[] prefabNamelist,
            int[] itemidlist,
            long[] guidlist,
            string[] argslist)
        {
            m_Model.AddRangeDataList(this, index, len, prefabNamelist, itemidlist, guidlist, argslist);
            SetNowItemCount(false);
            // Only a refresh of shown items is needed, and only when the insert point is on
            // screen or above it; items below the view are rebound when scrolled in.
            if (!CheckItemVisiable(index) && !(ListView.ShownItemCount > 0 && index < ListView.ItemList[0].ItemIndex))
                return;
            // For example, with items 10..19 shown, inserting at 5 or at 15 refreshes, but
            // inserting at 25 does not.
            RefreshAllItems();
        }

        public void InsertItem(
            int index,
            string prefabName,
            int itemid,
            long guid,
            string args)
        {
            m_Model.InsertData(this, index, prefabName, itemid, guid, args);
            SetNowItemCount(false);
            // Same test as InsertItemList: refresh when the index is shown or lies before the
            // first shown item.
            if (!CheckItemVisiable(index) && !(ListView.ShownItemCount > 0 && index < ListView.ItemList[0].ItemIndex))
                return;
            RefreshAllItems();
        }

        // 删除列表内的数据
        public void DeleteItemListByItemId(int[] itemids)
        {
            // The model returns the indexes it removed. One visible index is enough to refresh
            // every shown item, so the loop stops at the first match.
            var indexlist = m_Model.DeleteDataByItemidList(itemids);
            bool refresh = false;
            for (int i = 0; i < indexlist.Count; i++)
            {
                if (CheckItemVisiable(indexlist[i]))
                {
                    refresh = true;
                    break;
                }
            }
            // The count is updated before any refresh, so rebinding uses the shorter list.
            SetNowItemCount(false);
            if (refresh)
                RefreshAllItems();
        }
        // 删除列表内的数据
        public void DeleteItemListByDataIndex(int[] indexlist)
        {
            // Same flow as DeleteItemListByItemId, except that the model removes by data index.
            // The list it returns feeds the visibility check.
            var list = m_Model.DeleteDataByIndexList(indexlist);
            bool refresh = false;
            for (int i = 0; i < list.Count; i++)
            {
                if (CheckItemVisiable(list[i]))
                {
                    refresh = true;
                    break;
                }
            }
            SetNowItemCount(false);
            if (refresh)
                RefreshAllItems();
        }

        // 删除指定位置的
        // -1:删除失败
        // -2:删除成功但不在可见范围
        // itemindex:成功
        public int DeleteItemByItemIndex(int dataIndex)
        {
            // For example, with items 10..19 shown, deleting 12 returns 12, deleting 40 returns
            // -2, and an index the model rejects returns -1 with no count change.
            if (!m_Model.DeleteDataByIndex(dataIndex))
            {
                return -1;
            }
            SetNowItemCount(false);
            if (!CheckItemVisiable(dataIndex))
                return -2;
            RefreshAllItems();

            return dataIndex;
        }

        // 删除指定itemid的数据
        public int DeleteItemByItemid(int itemid)
        {
            // A negative index from the model means nothing was removed. Otherwise the result
            // follows the same -1 / -2 / index scheme as DeleteItemByItemIndex.
            int idx = m_Model.DeleteDataByItemid(itemid);
            if (idx < 0)
            {
                return -1;
            }
            SetNowItemCount(false);
            if (!CheckItemVisiable(idx))
                return -2;
            RefreshAllItems();

            return idx;
        }
        // 删除指定itemguid的数据
        public int DeleteItemByItemguid(long itemguid)
        {
            // Same scheme as DeleteItemByItemid, keyed by guid.
            int idx = m_Model.DeleteDataByItemguid(itemguid);
            if (idx < 0)
            {
                return -1;
            }
            SetNowItemCount(false);
            if (!CheckItemVisiable(idx))
                return -2;
            RefreshAllItems();

            return idx;
        }
        // 删除指定itemargs的数据
        public int DeleteItemByItemargs(string itemargs)
        {
            // Same scheme, keyed by the args string.
            int idx = m_Model.DeleteDataByItemArgs(itemargs);
            if (idx < 0)
            {
                return -1;
            }
            SetNowItemCount(false);
            if (!CheckItemVisiable(idx))
                return -2;
            RefreshAllItems();

            return idx;
        }

        // 刷新
        public void RefreshItemsByItemid(int itemid)
        {
            // Uses the item's current DataIndex so only that row is rebound. An unknown id does
            // nothing.
            var item = m_Model.GetItemDataByItemId(itemid);
            if (item == null)
                return;
            var dataIndex = item.DataIndex;
            ListView.RefreshItemByItemIndex(dataIndex);
        }

        // 刷新
        public void RefreshItemsByDataIndex(int dataIndex)
        {
            // The index is passed to the view without any check here.
            ListView.RefreshItemByItemIndex(dataIndex);
        }

        // 全部刷新
        public void RefreshAllItems()
        {
            ListView.RefreshAllShownItem();
        }

        // 跳转
        public void JumpIndex(int index, float offset = 0f)
        {
            ListView.MovePanelToItemIndex(index, offset);
        }

        // 跳转至最新
        public void JumpNewestIndex(float offset = 0f)
        {
            // The newest item is at ItemCount - 1. An empty list gives -1, and the jump is
            // skipped.
            int index = m_Model.ItemCount - 1;
            if (index < 0)
                return;
            ListView.MovePanelToItemIndex(index, offset);
        }

        // 延迟刷新
        public void SetDelayRefresh(float delay, bool flag)
        {
            m_Model.SetDelayRefresh(delay, flag);
        }

        public void SetDelayRefreshAction(UnityAction finishAction)
        {
            m_Model.SetDelayRefreshAction(finishAction);
        }

        // 是否可见
        public bool CheckItemVisiable(int dataIndex)
        {
            // Visible means inside the contiguous run of shown items, worked out from the first
            // shown item's index and ShownItemCount. For example, a first index of 10 with 8 shown
            // covers 10..17. When nothing is shown, the result is false.
            int cnt = ListView.ShownItemCount;
            if (cnt <= 0)
                return false;
            int firstIndex = ListView.ItemList[0].ItemIndex;
            int lastIndex = firstIndex + cnt - 1;
            return !(dataIndex < (firstIndex) || dataIndex > lastIndex);
        }
        [APILevel(180, "UILoopListView.GetItemWidget by kwriter 20240929")]
        public VELNOZOWidgetBase GetItemWidget(int dataIndex)
        {
            // Returns null when the index is not shown.
            var item = this.GetItem(dataIndex);
            if (item)
            {
                return item.GetComponent<VELNOZOWidgetBase>();
            }
            return null;
        }

        /// <summary>
        /// Finds the slot in ItemList by the index's offset from the first shown index. For
        /// example, with a first index of 10, index 13 gives ItemList[3].
        /// </summary>
        private LoopListViewItem2 GetItem(int dataIndex)
        {
            int cnt = ListView.ShownItemCount;
            if (cnt <= 0)
                return null;
            int firstIndex = ListView.ItemList[0].ItemIndex;
            int lastIndex = firstIndex + cnt - 1;
            if (dataIndex >= firstIndex && dataIndex <= lastIndex)
            {
                var offset = dataIndex - firstIndex;
                return ListView.ItemList[offset];
            }
            return null;
        }

        /// 部分回调
        public void SetAction(
            UnityAction<int, VELNOZOWidgetBase> freshAction,
            Action startAction)
        {
            // The callbacks are registered before InitListView, so the view can get prefab names
            // and items as soon as it starts. It starts with 0 items until data is set.
            ListView.SetItemNameAction(GetPrefabName);
            ListView.SetOnLastItemAction(GetLastItemByIndex);
            ListView.InitListView(0, GetNewItemByIndex, null);
            m_FreshDataAction = freshAction;
            ListView.OnListViewStart = startAction;
        }

        // WIDGET复用后调用
        public void InvokeFreshDataAction(int dataIndex, VELNOZOWidgetBase widget)
        {
            var act = m_FreshDataAction;
            if (act != null)
                act.Invoke(dataIndex, widget);
        }

        // 位置变化时被调用
        public void InvokeChangeIndexAction(Dictionary<int, int> changeIndexList)
        {
            var act = m_ChangeIdxAction;
            if (act != null)
                act.Invoke(changeIndexList);
        }
        
        // 新生成对象
        LoopListViewItem2 GetNewItemByIndex(LoopListView2 listView, int dataIndex)
        {
            // An index outside the model, or missing data, returns null instead of an item.
            if (dataIndex < 0 || dataIndex >= m_Model.ItemCount)
            {
                return null;
            }
            var itemData = m_Model.GetItemDataByIndex(dataIndex);
            if (itemData == null)
            {
                return null;
            }
            string prefabName = itemData.PrefabName;

            // The pooled item may be showing another index. The fresh-data callback fires only
            // when the index really changes, so binding the same index again leaves the widget as
            // it is.
            LoopListViewItem2 item = listView.NewListViewItem(prefabName, dataIndex);
            var oldIndex = item.ItemIndex;
            item.ItemIndex = dataIndex;
            if (oldIndex != dataIndex)
            {
                InvokeFreshDataAction(dataIndex, item.Widget);
            }
            return item;
        }

        // 生成底部空间对象用
        LoopListViewItem2 GetLastItemByIndex(LoopListView2 listView, int dataIndex)
        {
            if (dataIndex < 0 || dataIndex >= m_Model.ItemCount)
            {
                return null;
            }
            var itemData = m_Model.GetItemDataByIndex(dataIndex);
            if (itemData == null)
            {
                return null;
            }
            string prefabName = itemData.PrefabName;

            // Binds the item the same way as GetNewItemByIndex, but uses the NewListViewItem
            // overload that takes false instead of the index. It is registered as the view's
            // last-item callback.
            LoopListViewItem2 item = listView.NewListViewItem(prefabName, false);
            var oldIndex = item.ItemIndex;
            item.ItemIndex = dataIndex;
            if (oldIndex != dataIndex)
            {
                InvokeFreshDataAction(dataIndex, item.Widget);
            }
            return item;
        }

        string GetPrefabName(int dataIndex)
        {
            // Returns null for an index outside the model.
            if (dataIndex < 0 || dataIndex >= m_Model.ItemCount)
            {
                return null;
            }
            var itemData = m_Model.GetItemDataByIndex(dataIndex);
            if (itemData == null)
            {
                return null;
            }
            return itemData.PrefabName;
        }
    }
}
