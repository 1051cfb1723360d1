/*
 * Gives a SuperScrollView LoopGridView a data-index API. Edits go to a LoopTreeDataModel, which
 * Awake finds or adds, and SetNowItemCount pushes the model's ItemCount to the grid. Each bulk
 * fill, append and insert comes in two forms: one prefab name for all new items, or one name per
 * item. The id, guid and args arrays default to null. An item counts as visible when the grid
 * shows an item at its row and column. SetAction must run first: it registers the prefab-name and
 * reused-item callbacks, initializes the grid with zero items, and hands the fresh-data callback
 * both to the grid and to this class.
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
    [APILevel(59, "UILoopTreeView by kwriter 20240418")]
    [RequireComponent(typeof(LoopGridView))]
    public class UILoopTreeView : MonoBehaviour
    {
        // 数据层
        LoopTreeDataModel m_Model = null;
        // 表现层
        [HideInInspector]
        public LoopGridView ListView = null;
        /// <summary>
        /// The caller's widget-fill handler. SetAction stores it, and GetNewItem and GetUsedItem
        /// call it when an item's index changes.
        /// </summary>
        protected UnityAction<int, VELNOZOWidgetBase> m_FreshDataAction = null;
        protected UnityAction<Dictionary<int, int>> m_ChangeIdxAction = null;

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
        /// Builds five consecutive indexes. For example, a TestIndex of 3 deletes 3, 4, 5, 6 and 7
        /// in one call.
        /// </summary>
        void TestDeleteRange()
        {
            int[] indexlist = new int[5];
            for (int i = 0; i < 5; i++)
            {
                indexlist[i] = TestIndex + i;
            }
            DeleteItemListByDataIndex(indexlist);
        }
        void TestRefreshAll()
        {
            RefreshAllItems();
        }
        void TestRefresh()
        {
            RefreshItemsByDataIndex(TestIndex);
        }
        

        /// <summary>
        /// Resolves the model and the grid once. The public methods rely on both being set.
        /// </summary>
        protected void Awake()
        {
            if (!m_Model)
            {
                m_Model = this.gameObject.GetComponent<LoopTreeDataModel>();
                if (!m_Model)
                    m_Model = this.gameObject.AddComponent<LoopTreeDataModel>();
            }
            if (ListView == null)
                ListView = this.gameObject.GetComponent<LoopGridView>();

            m_Model.Init(this);
        }

        // lanbevo call this per frame
        protected void Update()
        {
            ListView.Update();
            m_Model.Update();
        }

        /////外部接口
        // 初始化列表数据
        // 重置当前ItemCount
        // 构造一份数据，其中包含不同的PrefabName的情况
        // name->prefab  itemid->index guid->index
        public void InitDataList(
            int len,
            string prefabName,
            int[] itemidlist = null,
            long[] guidlist = null,
            string[] argslist = null)
        {
            // The grid is emptied, with a reset, before the model is rebuilt. It then gets the new
            // count without a reset.
            SetItemCount(0, true);

            m_Model.InitDataList(this, len, prefabName, itemidlist, guidlist, argslist);

            SetNowItemCount(false);
        }
        public void InitDataArray(
            int len,
            string[] prefabNamelist,
            int[] itemidlist = null,
            long[] guidlist = null,
            string[] argslist = null)
        {
            // Same as InitDataList, but with one prefab name per item.
            SetItemCount(0, true);

            m_Model.InitDataArray(this, len, prefabNamelist, itemidlist, guidlist, argslist);

            SetNowItemCount(false);
        }

        /// <summary>
        /// Sets the grid's count directly, without reference to the model.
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
        // 增加相同的PrefabName(Type)
        public void AddItemList(
            int len,
            string prefabNamelist,
            int[] itemidlist = null,
            long[] guidlist = null,
            string[] argslist = null)
        {
            // All appended items share one prefab name. Only the count is updated, and no shown
            // item is rebound.
            m_Model.AddDataList(this, len, prefabNamelist, itemidlist, guidlist, argslist);
            SetNowItemCount(false);
        }

        // 增加指定PrefabName(Type)
        public void AddItemList(
            int len,
            string[] prefabNamelist,
            int[] itemidlist = null,
            long[] guidlist = null,
            string[] argslist = null)
        {
            // One prefab name per appended item. Again only the count changes.
            m_Model.AddDataArray(this, len, prefabNamelist, itemidlist, guidlist, argslist);
            SetNowItemCount(false);
        }

        public void AddItem(
            string prefabName,
            int itemid = 0,
            long guid = 0,
            string args = "",
            bool jump = false)
        {
            // Defaults are id 0, guid 0 and empty args. jump scrolls to the new last index after
            // the count is updated.
            m_Model.AddData(this, prefabName, itemid, guid, args);
            SetNowItemCount(false);
            if (jump)
                JumpNewestIndex();
        }


        // 插入数据列表 相同的PrefabName(Type)
        // 增加对应的索引
        // 重置当前ItemCount
        public void InsertItemList(
            int index,
            int len,
            string prefabName,
            int[] itemidlist = null,
            long[] guidlist = null,
            string[] argslist = null)
        {
            // The model inserts len entries at index with one prefab name. Only the count is
            // updated afterwards; this call does not rebind shown items.
            m_Model.AddRangeDataList(this, index, len, prefabName, itemidlist, guidlist, argslist);
            SetNowItemCount(false);
        }

        // 插入数据列表 指定的PrefabName(Type)
        // 增加对应的索引
        // 重置当前ItemCount
        public void InsertItemArray(
            int index,
            int len,
            string[] prefabNamelist,
            int[] itemidlist = null,
            long[] guidlist = null,
            string[] argslist = null)
        {
            // Same as InsertItemList, but with one prefab name per inserted item.
            m_Model.AddRangeDataArray(this, index, len, prefabNamelist, itemidlist, guidlist, argslist);
            SetNowItemCount(false);
        }

        public void InsertItem(
            int index,
            string prefabName,
            int itemid = 0,
            long guid = 0,
            string args = "")
        {
            // Single insert, with the same count-only update.
            m_Model.InsertData(this, index, prefabName, itemid, guid, args);
            SetNowItemCount(false);
        }

        // 删除列表内的数据
        public void DeleteItemListByItemId(int[] itemids)
        {
            // A refresh happens if any removed index maps to a cell the grid shows. The loop stops
            // at the first one.
            var indexlist = m_Model.DeleteDataByItemidList(itemids);
            bool refresh = false;
            for(int i = 0; i < indexlist.Count; i++)
            {
                if (CheckItemVisiable(indexlist[i]))
                {
                    refresh = true;
                    break;
                }
            }
            // The count is applied before refreshing, so the grid rebinds against the shortened
            // data.
            SetNowItemCount(false);
            if(refresh)
                RefreshAllItems();
        }
        // 删除列表内的数据
        public void DeleteItemListByDataIndex(int[] indexlist)
        {
            // Same flow as DeleteItemListByItemId, but removal is by data index.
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
            // Returns -1 if the model rejects the index. Returns -2 if it was removed but its cell
            // was not shown, in which case the count is updated with no refresh. Otherwise it
            // returns dataIndex.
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
            // A negative index from the model means no item had that id. Otherwise the result
            // follows the same scheme as DeleteItemByItemIndex.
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
            // Same scheme, keyed by guid.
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
            // Looks up the current DataIndex so only that item is rebound. An unknown id does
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
            // Passes the index to the grid without any check here.
            ListView.RefreshItemByItemIndex(dataIndex);
        }

        // 全部刷新
        public void RefreshAllItems()
        {
            ListView.RefreshAllShownItem();
        }

        // 跳转
        public void JumpIndex(int index, float offsetX = 0f, float offsetY = 0f)
        {
            // Scrolls by data index, with separate x and y offsets.
            ListView.MovePanelToItemByIndex(index, offsetX, offsetY);
        }

        // 跳转
        public void JumpRowColumn(int row, int column, float offsetX = 0f, float offsetY = 0f)
        {
            // Scrolls by grid position instead of by data index.
            ListView.MovePanelToItemByRowColumn(row, column, offsetX, offsetY);
        }
        // 跳转至最新
        public void JumpNewestIndex(float offsetX = 0f, float offsetY = 0f)
        {
            // The last index is ItemCount - 1. On an empty grid this gives -1, and no jump is
            // made.
            int index = m_Model.ItemCount - 1;
            if (index < 0)
                return;
            JumpIndex(index, offsetX, offsetY);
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
            // This is not a range test: an index counts as visible only if the grid currently
            // shows an item at its row and column.
            return GetItem(dataIndex) != null;
        }

        private LoopGridViewItem GetItem(int dataIndex)
        {
            // Converts the data index to a row and column, then asks the grid for the item shown
            // there. The result is null when that cell is not shown.
            var pair = ListView.GetRowColumnByItemIndex(dataIndex);
            return ListView.GetShownItemByRowColumn(pair.mRow, pair.mColumn);
        }

        /// <summary>
        /// Returns null when the index is not shown.
        /// </summary>
        public VELNOZOWidgetBase GetItemWidget(int dataIndex)
        {
            var item = this.GetItem(dataIndex);
            if (item)
            {
                return item.GetComponent<VELNOZOWidgetBase>();
            }
            return null;
        }

        /// 部分回调
        public void SetAction(
            UnityAction<int, VELNOZOWidgetBase> freshAction,
            Action startAction)
        {
            // The callbacks are registered before InitGridView, so the grid can use them from the
            // start. freshAction goes to the grid through SetFreshAction and is also kept here for
            // GetNewItem and GetUsedItem.
            ListView.SetItemNameAction(GetPrefabName);
            ListView.SetOnGetUsedItemAction(GetUsedItem);
            ListView.InitGridView(0, GetNewItem, null);
            ListView.SetFreshAction(freshAction);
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
        LoopGridViewItem GetNewItem(LoopGridView listView, int dataIndex, int row, int column)
        {
            // An index outside the model, or missing data, returns null. The row and column
            // arguments are not used.
            if (dataIndex < 0 || dataIndex >= m_Model.ItemCount)
            {
                return null;
            }
            var itemData = m_Model.GetItemDataByIndex(dataIndex);
            if(itemData == null)
            {
                return null;
            }
            string prefabName = itemData.PrefabName;

            // The fresh-data callback fires only when the item's index actually changes. Reusing
            // an item for the same index does not fill it again.
            LoopGridViewItem item = listView.GetNewItem(prefabName);
            var oldIndex = item.ItemIndex;
            item.ItemIndex = dataIndex;
            if (oldIndex != dataIndex)
            {
                InvokeFreshDataAction(dataIndex, item.Widget);
            }
            return item;
        }

        // 复用对象
        LoopGridViewItem GetUsedItem(LoopGridView listView, int dataIndex, int row, int column)
        {
            // Same checks and binding as GetNewItem, but the item comes from the grid's
            // GetUsedItem, which takes dataIndex as well as the prefab name.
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

            LoopGridViewItem item = listView.GetUsedItem(prefabName, dataIndex);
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
