/*
 * Pairs a cell index with a list of BagGridItem components; GetGirdItemList returns that same
 * public list, not a copy.
 */
using Lua;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace VELNOZO
{
    //背包item格子容器
    public class BagSlotItemCell : MonoBehaviour
    {
        public int cellIndex;
        public List<BagGridItem> GetGirdItemList()
        {
            return girdItemList;
        }
        public List<BagGridItem> girdItemList = new List<BagGridItem>();
    }
}
