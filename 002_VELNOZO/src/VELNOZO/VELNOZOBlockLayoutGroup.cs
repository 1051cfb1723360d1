/*
 * Keeps an ordered list of child widgets spawned from a prefab list, adding and removing them one
 * at a time. CreateItem caches this transform and then adds an instance of the chosen prefab,
 * while RemoveItem takes an element out of the list through AnoUtil.Pop. With mUsePool, removed
 * widgets are deactivated and kept in a pool. The next add then reuses a pooled widget instead of
 * instantiating one, whatever prefab index is asked for.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

namespace VELNOZO
{
    public class VELNOZOBlockLayoutGroup : MonoBehaviour
    {
        public bool mUsePool = false;
        public List<VELNOZOWidgetBase> mItemPrefabList;

        public bool mInLocal = false;

        readonly List<VELNOZOWidgetBase> mGridList = new List<VELNOZOWidgetBase>();
        readonly List<VELNOZOWidgetBase> mPoolList = new List<VELNOZOWidgetBase>();

        Transform mTrans = null;

        public virtual void CreateItem(int prefabIdx)
        {
            if (mTrans == null)
            {
                mTrans = transform;
            }

            AddItem(prefabIdx);
        }

        public virtual List<VELNOZOWidgetBase> GetGridList()
        {
            return mGridList;
        }

        /// <summary>
        /// Returns null for an index past the end; a negative index throws from the list indexer.
        /// </summary>
        public virtual VELNOZOWidgetBase GetItem(int idx)
        {
            int count = mGridList.Count;
            if (idx >= count)
            {
                return null;
            }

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
        protected virtual void RemoveItem()
        {
            var element = AnoUtil.Pop(mGridList);
            if (mUsePool)
            {
                element.gameObject.SetActive(false);

                mPoolList.Add(element);
            }
            else
            {
                Destroy(element.gameObject);
            }
        }

        /// <summary>
        /// Relies on CreateItem having cached mTrans; while it is still null the instance is
        /// created with no parent. A fresh instance is forced active only when mInLocal is set;
        /// otherwise it keeps the prefab's active state.
        /// </summary>
        protected virtual void AddItem(int prefabIdx)
        {
            if (mUsePool && mPoolList.Count > 0)
            {
                var element = AnoUtil.Pop(mPoolList);
                element.gameObject.SetActive(true);

                mGridList.Add(element);
            }
            else
            {
                var instance = Instantiate(mItemPrefabList[prefabIdx], mTrans);
                if (mInLocal)
                {
                    instance.gameObject.SetActive(true);
                }

                mGridList.Add(instance);
            }
        }
    }
}
