/*
 * Shows Count copies of ItemPrefab under Context, reusing cached copies by 0-based slot and hiding
 * any surplus instead of destroying it. Each shown item is refreshed by calling the named function
 * on the assigned Lua window with the item and a 1-based index.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace VELNOZO
{
    public class VELNOZOSimpleList : MonoBehaviour
    {
        public Lua.VELNOZOWindowLua winlua;
        public UnityEngine.GameObject ItemPrefab;
        public UnityEngine.Transform Context;
        
        public string OnRefreshFun = "OnSimpleRefresh";

        /// <summary>
        /// Keys are 0-based slots. SetListData fills them in order starting from 0.
        /// </summary>
        private Dictionary<int,GameObject> ItemCache = new Dictionary<int, GameObject>();

        /// <summary>
        /// Destroys the cached copies by key 0 up to Count - 1, then empties the cache.
        /// </summary>
        public void ClearItemCache()
        {
            for (int i = 0; i < ItemCache.Count; i++)
            {
                UnityEngine.GameObject.Destroy(ItemCache[i]);
            }
            ItemCache.Clear();
        }
        public void SetListData(int Count)
        {
            if (!ItemPrefab || !Context)
            {
                return;
            }

            // Loops over the larger of the request and the cache, so surplus copies are hidden.
            // With 5 cached and Count 3, slots 0-2 are shown and refreshed and slots 3-4 are
            // deactivated.
            int maxCount = Mathf.Max(Count, ItemCache.Count);
            for (int i = 0; i < maxCount; i++)
            {
                if (Count > i)
                {
                    UnityEngine.GameObject item = null;
                    if (ItemCache.Count > i)
                    {
                        item = ItemCache[i];
                    }
                    else
                    {
                        item = UnityEngine.GameObject.Instantiate(ItemPrefab);
                        item.transform.SetParent(Context,false);
                        ItemCache[i] = item;
                    }
                    item.SetActive(true);
                    // Lua is passed a 1-based index. RefreshItem takes the same 1-based index and
                    // converts it to the cache key.
                    CallLuaFunc(item,i+1,OnRefreshFun);

                }
                else
                {
                    if (ItemCache.Count > i)
                    {
                        ItemCache[i].SetActive(false);
                    }
                }
            }
        }

        /// <summary>
        /// index is 1-based, as Lua receives it. An index with no cached copy is ignored.
        /// </summary>
        public void RefreshItem(int index)
        {
            GameObject item;
            if (ItemCache.TryGetValue(index - 1, out item))
            {
                CallLuaFunc(item,index,OnRefreshFun);
            }
        }
        
        /// <summary>
        /// Sets the Lua window before filling, so the refresh calls inside SetListData reach it.
        /// </summary>
        public void SetListDataAndWinlua(int Count,Lua.VELNOZOWindowLua winlua)
        {
            this.winlua = winlua;
            SetListData(Count);
        }

        /// <summary>
        /// Does nothing without a Lua window or a function name. It passes the item's own
        /// VELNOZOWindowLua component when it has one, and otherwise the GameObject.
        /// </summary>
        private void CallLuaFunc(GameObject go ,int index,string funcName)
        {
            if (winlua)
            {
                string _funcName = funcName;
                if (string.IsNullOrEmpty(_funcName))
                {
                    return;
                }

                var _winlua = go.GetComponent<Lua.VELNOZOWindowLua>();
                if (_winlua)
                {
                    winlua.Call(_funcName, _winlua,index);
                }else
                {
                    winlua.Call(_funcName, go,index);
                }
                
            }
        }
    }
}
