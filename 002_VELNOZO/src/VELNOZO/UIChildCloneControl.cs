/*
 * Keeps a set of child items, each identified by a string key and placed under a pivot whose Index
 * matches the requested parent index. Each CreatChild call rebuilds the set from parallel arrays:
 * current items are copied into tempList, an item whose key reappears is reused in place, a
 * missing key gets an item from CreatObj, and leftover items are released. Released items are
 * deactivated into a static queue shared by every instance, or destroyed when EnableQueue is off.
 * StartPositionTween then slides items from wherever reparenting left them to their pivot's
 * origin.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using DG.Tweening;
using Common;

namespace VELNOZO
{
    /// <summary>
    /// 连锁反应对象管理脚本
    /// </summary>
    public class UIChildCloneControl : MonoBehaviour
    {
        public List<UIChildPrivotItem> mPrivotList = new List<UIChildPrivotItem>();

        /// <summary>
        /// When true, released items are deactivated and pooled; when false, they are destroyed.
        /// </summary>
        public bool EnableQueue = true;

        private List<UIChildItem> mCloneList = new List<UIChildItem>();
        private List<UIChildItem> tempList = new List<UIChildItem>();

        public Vector2 DefaultSize;

        /// <summary>
        /// Static, so an item released by one control can be handed out by any other.
        /// </summary>
        private static Queue<UIChildItem> mQueue = new Queue<UIChildItem>();

        private void Test()
        {
            StartPositionTween(1.0f, Ease.InOutBack);
        }

        /// <summary>
        /// Like the overload below, this one removes matches from tempList, and any old item that
        /// is not reused is pooled or destroyed.
        /// </summary>
        public void CreatChild(int[] indexs, int[] parentIndexs, int[] xs, int[] ys, string[] keys)
        {
            // The old set is snapshotted before clearing so that keys can be matched against it;
            // every array must be at least as long as indexs.
            CopyToTempList(mCloneList);
            mCloneList.Clear();
            for (int i = 0; i < indexs.Length; i++)
            {
                int prefabIndex = indexs[i];
                string key = keys[i];
                UIChildPrivotItem privot = GetParentPrivotItem(parentIndexs[i]);
                // Only x and y reach sizeDelta; the z of 1 is dropped when Init assigns the
                // Vector3 to a Vector2.
                Vector3 size = new Vector3(xs[i], ys[i], 1f);

                // A reused item keeps its local position (resetTrans false), so moving it to
                // another pivot leaves it offset until StartPositionTween runs; new items start at
                // the pivot origin.
                UIChildItem item = GetItem(key, tempList);
                if (item == null)
                {
                    item = CreatObj(prefabIndex);
                    item.Init(privot, size, key, true);
                }
                else
                {
                    item.Init(privot, size, key, false);
                }
                mCloneList.Add(item);
                // Removing the match means a key repeated within one call gets a fresh item the
                // second time.
                tempList.Remove(item);
            }
            // The live list was already rebuilt, so EnQueue's mCloneList check finds nothing and
            // it only pools or destroys.
            for (int i = tempList.Count - 1; i >= 0; i--)
            {
                EnQueue(tempList[i]);
            }
            tempList.Clear();
        }

        /// <summary>
        /// Same rebuild as the overload above, but every item gets DefaultSize and leftovers are
        /// pooled or destroyed inline.
        /// </summary>
        public void CreatChild(int[] indexs, int[] parentIndexs, string[] keys)
        {
            CopyToTempList(mCloneList);
            mCloneList.Clear();
            for (int i = 0; i < indexs.Length; i++)
            {
                int prefabIndex = indexs[i];
                string key = keys[i];
                UIChildPrivotItem privot = GetParentPrivotItem(parentIndexs[i]);

                UIChildItem item = GetItem(key, tempList);
                if (item == null)
                {
                    item = CreatObj(prefabIndex);
                    item.Init(privot, DefaultSize, key, true);
                }
                else
                {
                    item.Init(privot, DefaultSize, key, false);
                }
                mCloneList.Add(item);
                tempList.Remove(item);
            }
            if (tempList.Count > 0)
            {
                for (int i = tempList.Count - 1; i >= 0; i--)
                {
                    UIChildItem item = tempList[i];
                    if (EnableQueue)
                    {
                        item.OnRelease();
                        mQueue.Enqueue(item);
                    }
                    else
                    {
                        Destroy(item.gameObject);
                    }
                }
                tempList.Clear();
            }
        }

        /// <summary>
        /// UIChildControl
        /// </summary>
        public void StartPositionTween(float duration, Ease ease)
        {
            // Items already at local zero are skipped inside DoPositionTween.
            for (int i = 0; i < mCloneList.Count; i++)
            {
                mCloneList[i].DoPositionTween(duration, ease);
            }
        }

        public void CopyToTempList(List<UIChildItem> list)
        {
            tempList.Clear();
            for (int i = 0; i < list.Count; i++)
            {
                tempList.Add(list[i]);
            }
        }

        /// <summary>
        /// 获取该元素内克隆目标的CSGUIWidgetBase目标
        /// </summary>
        public VELNOZOWidgetBase GetChildWidgetByKey(string key)
        {
            UIChildItem item = GetItem(key, mCloneList);
            if (item != null)
            {
                return item.GetComponent<VELNOZOWidgetBase>();
            }
            return null;
        }

        /// <summary>
        /// Linear search returning the first item whose key is exactly equal, or null for a null
        /// list or no match.
        /// </summary>
        public UIChildItem GetItem(string key, List<UIChildItem> list)
        {
            if (list == null) return null;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].mKey == key)
                {
                    return list[i];
                }
            }
            return null;
        }

        public void Release(string key)
        {
            UIChildItem item = GetItem(key, mCloneList);
            if (item != null)
                EnQueue(item);
        }

        /// <summary>
        /// Index is the pivot's Index, so when several items share a pivot the first in list order
        /// wins.
        /// </summary>
        public VELNOZOWidgetBase GetChildWidget(int index)
        {
            for (int i = 0; i < mCloneList.Count; i++)
            {
                if (mCloneList[i].Index == index)
                {
                    return mCloneList[i].GetComponent<VELNOZOWidgetBase>();
                }
            }
            return null;
        }

        private UIChildPrivotItem GetParentPrivotItem(int index)
        {
            for (int i = 0; i < mPrivotList.Count; i++)
            {
                if (mPrivotList[i].Index == index)
                {
                    return mPrivotList[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Walks backwards because EnQueue removes each item from mCloneList.
        /// </summary>
        private void Clear()
        {
            if (mCloneList.Count == 0) return;
            for (int i = mCloneList.Count - 1; i >= 0; i--)
            {
                EnQueue(mCloneList[i]);
            }
        }

        public UIChildItem CreatObj(int prefabIndex)
        {
            if (EnableQueue)
            {
                // Null entries, such as pooled objects destroyed elsewhere, are skipped. A pooled
                // item is returned whatever prefabIndex asks for and stays inactive until Init.
                while (mQueue.Count > 0)
                {
                    UIChildItem pooled = mQueue.Dequeue();
                    if (pooled != null) return pooled;
                }
            }
            UIChildItem obj = GUIConfig.GetUIChildClonePrefab(prefabIndex);
            if (obj != null)
                return Instantiate(obj).GetComponent<UIChildItem>();
            return null;
        }

        public void EnQueue(UIChildItem item)
        {
            if (item == null) return;
            // Removing the item from the live list first keeps lookups and tweens away from a
            // released item.
            if (mCloneList.Contains(item)) mCloneList.Remove(item);
            if (EnableQueue)
            {
                item.OnRelease();
                mQueue.Enqueue(item);
            }
            else
            {
                Destroy(item.gameObject);
            }
        }
    }
}
