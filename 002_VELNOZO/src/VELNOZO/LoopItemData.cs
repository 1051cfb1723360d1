/*
 * Per-item data for UILoopListView entries: a unique GUID, the prefab and item fields, and the
 * data index the item currently shows.
 */
using UnityEngine;

namespace VELNOZO
{
    public class LoopItemData
    {
        /// <summary>
        /// Counts instances; each constructor pre-increments it, so GUIDs start at 1 in creation
        /// order.
        /// </summary>
        private static int m_guid = 0;
        public int GUID;
        public string PrefabName = null;
        public int    ItemId;
        public string ItemArgs;
        public long   Itemguid;
        public int    DataIndex = -1;
        public bool   Marked;

        private UILoopListView mView;
        public LoopItemData()
        {
            ++m_guid;
            GUID = m_guid;
        }

        /// <summary>
        /// Clears the content fields but keeps GUID, DataIndex and the view, so a reused item keeps
        /// its identity.
        /// </summary>
        public void Reset()
        {
            PrefabName = string.Empty;
            ItemId = 0;
            ItemArgs = string.Empty;
            Itemguid = 0;
            Marked = false;
        }

        public void Init(UILoopListView view, string prefabName, int itemid, long itemguid, string args)
        {
            this.mView = view;
            this.PrefabName = prefabName;
            this.ItemId = itemid;
            this.ItemArgs = args;
            this.Itemguid = itemguid;
        }

        //返回true表示这个index变动了
        public bool SetDataIndex(int dataIndex)
        {
            // Returns true only when the index changes; because DataIndex starts at -1, the first
            // call with 0 returns true.
            if (DataIndex == dataIndex)
            {
                return false;
            }

            DataIndex = dataIndex;

            return true;
        }

        public bool CheckGUID(int id) {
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
}
