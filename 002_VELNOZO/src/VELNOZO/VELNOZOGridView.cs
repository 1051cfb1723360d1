/*
 * Lays data out in rows of ColumnCount cells on top of VELNOZOListView, where each row in ItemList
 * carries a VELNOZOListColumn holding its cells. A data index maps to row index / ColumnCount and
 * column index % ColumnCount, so with 5 columns index 12 is row 2, column 2. Refreshing works
 * through dirty flags: a row and its cell are marked dirty, and when the row is refreshed or comes
 * into view only the dirty cells get the refresh callback, with data index row × ColumnCount +
 * cell, so row 2, cell 3 gives 13.
 */
using UnityEngine;

namespace VELNOZO
{
    public class VELNOZOGridView : VELNOZOListView
    {
        public int ColumnCount = 5;
        public VELNOZOListItem GetActiveCell(int dataIndex, bool markDirty)
        {
            int row = dataIndex / ColumnCount;
            int column = dataIndex % ColumnCount;
            if (row < 0 || row >= ItemList.Count)
            {
                return null;
            }

            var tf = ItemList[row];
            if (tf.gameObject.activeSelf)
            {
                return tf.GetComponent<VELNOZOListColumn>().Cells[column];
            }
            else
            {
                if (markDirty && OnItemRefreshCallback != null)
                {
                    var itemColumn = tf.GetComponent<VELNOZOListColumn>();
                    itemColumn.IsDirty = true;
                    itemColumn.Cells[column].IsDirty = true;
                }
            }

            return null;
        }

        public VELNOZOListItem GetCell(int dataIndex)
        {
            int row = dataIndex / ColumnCount;
            int column = dataIndex % ColumnCount;
            if (row < 0 || row >= ItemList.Count)
            {
                return null;
            }
            return ItemList[row].GetComponent<VELNOZOListColumn>().Cells[column];
        }

        /// <summary>
        /// Unlike GetActiveCell, this flags only rows that are currently active.
        /// </summary>
        public void MarkCellDirty(int index)
        {
            int row = index / ColumnCount;
            int column = index % ColumnCount;
            if (row < 0 || row >= ItemList.Count)
            {
                return;
            }

            var tf = ItemList[row];
            if (tf.gameObject.activeSelf)
            {
                var itemColumn = tf.GetComponent<VELNOZOListColumn>();
                itemColumn.IsDirty = true;
                itemColumn.Cells[column].IsDirty = true;
            }
        }

        /// <summary>
        /// result true means the row is in view: its dirty cells are refreshed, then either
        /// OnItemClippedCallback handles the row or the row is simply shown or hidden.
        /// </summary>
        public override void OnItemClipped(RectTransform rect, int index, bool result)
        {
            var itemColumn = rect.GetComponent<VELNOZOListColumn>();

            if (result && this.OnItemRefreshCallback != null)
            {
                _OnItemRefresh(itemColumn, index);
            }

            if (OnItemClippedCallback != null)
            {
                OnItemClippedCallback(itemColumn, index, result);
            }
            else
            {
                rect.gameObject.SetActive(result);
            }
        }


        public override void OnItemRefresh(RectTransform rect, int index)
        {
            if (OnItemRefreshCallback != null)
            {
                var itemColumn = rect.GetComponent<VELNOZOListColumn>();
                _OnItemRefresh(itemColumn, index);
            }
        }


        private void _OnItemRefresh(VELNOZOListColumn row, int index)
        {
            // Clearing each flag before the callback means a cell is refreshed once per marking.
            if (row.IsDirty)
            {
                row.IsDirty = false;
                for (int i = 0; i < row.Cells.Length; i++)
                {
                    VELNOZOListItem item = row.Cells[i];
                    if (item.IsDirty)
                    {
                        item.IsDirty = false;
                        OnItemRefreshCallback(item, index * ColumnCount + i);
                    }
                }
            }
        }
    }
}
