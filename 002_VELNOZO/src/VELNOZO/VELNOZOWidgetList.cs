/*
 * Pools widgets instantiated from ItemPrefab under Context. The first m_DataCount entries of
 * m_ItemList are live rows, and any later entries are hidden cells kept for reuse. SwapListItem
 * keeps list order and sibling order matching.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace VELNOZO
{
    public class VELNOZOWidgetList : MonoBehaviour
    {
        private UnityAction<int> m_OnItemRefresh;

        public GameObject ItemPrefab;

        public Transform Context;

        private List<VELNOZOWidgetBase> m_ItemList = new List<VELNOZOWidgetBase>();

        private int m_DataCount;

        public void ClearCache()
        {
            for (int i = 0; i < m_ItemList.Count; i++)
            {
                Destroy(m_ItemList[i].gameObject);
            }
            m_ItemList.Clear();
            m_DataCount = 0;
        }
        
        private VELNOZOWidgetBase CreateCell(int i)
        {
            VELNOZOWidgetBase itemBase = null;
            if (i < m_ItemList.Count)
            {
                itemBase = m_ItemList[i];
            }
            else
            {
                itemBase = Instantiate(ItemPrefab,Context,false).GetComponent<VELNOZOWidgetBase>();
                m_ItemList.Add(itemBase);
            }

            return itemBase;
        }

        public void SetListCount(int dataCount)
        {
            m_DataCount = dataCount;
            // Loops over the larger of the data count and the pool size. With 5 pooled cells,
            // dataCount 3 shows cells 0 to 2 and hides 3 and 4, while dataCount 7 reuses all five
            // and creates two more.
            int maxCount = Mathf.Max(m_DataCount, m_ItemList.Count);

            for (int i = 0; i < maxCount; i++)
            {
                if (m_DataCount > i)
                {
                    CreateCell(i).gameObject.SetActive(true);
                }
                else if (i < m_ItemList.Count)
                {
                    m_ItemList[i].gameObject.SetActive(false);
                }
            }
        }
        
        public VELNOZOWidgetBase GetListItem(int index)
        {
            // Returns null for any index outside 0 to m_DataCount - 1, including hidden pooled
            // cells.
            if (index < 0 || index >= m_DataCount)
            {
                return null;
            }
            
            return m_ItemList[index];
        }
        
        public VELNOZOWidgetBase AddListItem(int index)
        {
            m_DataCount += 1;
            // Does not call SetActive, so a reused hidden cell stays hidden unless the caller
            // shows it.
            return CreateCell(index);
        }

        public void RemoveListItem(int index)
        {
            m_DataCount -= 1;
            // The removed cell moves to the end of the list and becomes the last sibling, so
            // [A,B,C] with index 1 becomes [A,C,B] with B hidden.
            var item = m_ItemList[index];
            m_ItemList.RemoveAt(index);
            m_ItemList.Add(item);
            item.transform.SetAsLastSibling();
            item.gameObject.SetActive(false);
        }

        public void SwapListItem(int index0, int index1)
        {
            var item0 = m_ItemList[index0];
            var item1 = m_ItemList[index1];
            m_ItemList[index0] = item1;
            m_ItemList[index1] = item0;
            int sib0 = item0.transform.GetSiblingIndex();
            int sib1 = item1.transform.GetSiblingIndex();
            item0.transform.SetSiblingIndex(sib1);
            item1.transform.SetSiblingIndex(sib0);
        }
    }
}
