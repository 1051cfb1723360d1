/*
 * Keeps recycled clone items grouped by their ABName so they can be reused, and deletes idle ones
 * a few at a time on a timer. EnCahche files an item under its name, parents it to this object and
 * counts it in mTotalNum. GetCahche takes back the first item matching a bundle and asset pair.
 * Update waits the interval from GetNextDestroyTime, picks the next unlocked name in abList round
 * robin, and deletes up to DestroyNum of that name's items that pass IsOutRecycle. abList,
 * cacheLookup and mTotalNum have to change together, and ClearAllItems empties all three.
 */
using Common;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace GameLogic
{
    public class CloneGameObjectInterface : SharedSingletonBehaviour<CloneGameObjectInterface>
    {
        /// <summary>
        /// Each list holds items added by EnCahche that have not yet been taken by GetCahche or
        /// released.
        /// </summary>
        public Dictionary<string, List<CloneItem>> cacheLookup = new Dictionary<string, List<CloneItem>>();
        /// <summary>
        /// Names in the order they were first cached, walked round robin by GetNextAbname; a name
        /// here with no cacheLookup entry makes ReleaseItems log an error.
        /// </summary>
        protected List<string> abList = new List<string>();
        /// <summary>
        /// Names mapped to true are skipped by the timer; a name with no entry counts as unlocked.
        /// </summary>
        protected Dictionary<string, bool> lockLookup = new Dictionary<string, bool>();

        public bool AutolDestroy = true;
        public float DestroyTime = 10;
        public float MinDestroyTime = 0.1f;
        /// <summary>
        /// Passed to each item's IsOutRecycle, and only items that return true for it can be
        /// deleted by the timer.
        /// </summary>
        public float MinStepTime = 10;
        /// <summary>
        /// Items deleted per tick; zero or less turns the timer off, as does DestroyTime &lt;= 0.
        /// </summary>
        public int DestroyNum;
        public float DestroyAcceleration;
        /// <summary>
        /// Index in abList of the last name picked; -1 makes the next search start at index 0.
        /// </summary>
        protected int mABIdx = -1;
        protected List<CloneItem> mTempItemsList = new List<CloneItem>();

        protected float mDetailTime;
        protected int mDestoryNum;
        /// <summary>
        /// Cached item count over all lists, changed by every add, take, prune and release, and it
        /// shortens the interval in GetNextDestroyTime.
        /// </summary>
        protected int mTotalNum;
        protected float mNextDestroyDetail;

        private void Update()
        {
            if (!AutolDestroy || DestroyTime <= 0 || DestroyNum <= 0)
                return;

            mDetailTime += Time.deltaTime;
            // Zero marks an interval not yet worked out, so it is computed once per wait from the
            // current mTotalNum.
            if (mNextDestroyDetail == 0)
            {
                mNextDestroyDetail = GetNextDestroyTime();
            }

            if (mDetailTime > mNextDestroyDetail)
            {
                //大于销毁时间
                mNextDestroyDetail = 0;
                mDetailTime = 0;
                int destroyCount = GetCurrentDestroyCount();
                string abName = GetNextAbname();
                if (!string.IsNullOrEmpty(abName))
                    ReleaseItems ( abName, destroyCount);
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            ClearAllItems(false);
        }

        int GetCurrentDestroyCount()
        {
            return DestroyNum;
        }

        float GetNextDestroyTime()
        {
            // With DestroyTime 10, DestroyAcceleration 2 and 50 items the wait is 10 - 2*50/20 = 5
            // seconds; with 200 items it would be -10 and is clamped to MinDestroyTime.
            return Mathf.Max(DestroyTime - DestroyAcceleration * mTotalNum / 20f, MinDestroyTime);
        }

        string GetNextAbname()
        {
            int len = abList.Count;
            if (len <= 0)
            {
                mABIdx = -1;
                return "";
            }

            // With 3 names, mABIdx 2 and name 0 locked, idx wraps to 0, is skipped, and name 1 is
            // returned; if all are locked the loop ends after len tries and mABIdx stays
            // unchanged.
            int loop = 0;
            int idx = mABIdx;
            while (loop < len)
            {
                ++loop;
                ++idx;
                if (idx >= len)
                    idx = 0;
                string abName = abList[idx];
                bool locked = false;
                lockLookup.TryGetValue(abName, out locked);
                if (!locked)
                {
                    mABIdx = idx;
                    return abList[idx];
                }
            }

            return "";
        }

        void ReleaseItems(string abName, int tNum)
        {
            if (string.IsNullOrEmpty(abName))
                return;
            List<CloneItem> list = null;
            if (cacheLookup.TryGetValue(abName, out list))
            {
                // Entries whose GameObject was destroyed elsewhere are dropped first and taken off
                // the count, even when nothing is released afterwards.
                for (int q = list.Count - 1; q >= 0; q--)
                {
                    if (list[q].mGameobject == null)
                    {
                        list.RemoveAt(q);
                        --mTotalNum;
                    }
                }

                int used = 0;
                int len = list.Count;
                if (len > 0)
                {
                    mTempItemsList.Clear();
                    // Walks from the end, so the most recently cached items are the first to be
                    // deleted.
                    for (int i = len - 1; i >= 0; i--)
                    {
                        if (list[i].IsOutRecycle(MinStepTime))
                        {
                            if (used < tNum)
                            {
                                used++;
                                mTempItemsList.Add(list[i]);
                                list.RemoveAt(i);
                            }
                        }
                        if (used >= tNum)
                            break;
                    }
                }
                // abList is only cut when this call deleted something and left the list empty.
                if (used <= 0 || len <= 0)
                    return;

                if (list.Count <= 0)
                {
                    abList.Remove(abName);
                }

                mTotalNum -= used;
                // Items are taken out of the list and off the count before Delete runs.
                for(int idx = mTempItemsList.Count - 1; idx >= 0; --idx)
                {
                    mTempItemsList[idx].Delete();
                }
            }
            else
            {
                Debug.LogErrorFormat("ab列表和快查列表不匹配,需检查代码");
            }
            
        }

        public List<CloneItem> GetItems(string abName)
        {
            List<CloneItem> list = null;
            cacheLookup.TryGetValue(abName, out list);
            return list;
        }

        /// <summary>
        /// Linear search; the first item whose CheckAsset matches is removed and returned as it is,
        /// and null comes back when none matches.
        /// </summary>
        public CloneItem GetCahche(string abName, string assetName)
        {
            List<CloneItem> list = GetItems(abName);
            if (list != null && list.Count > 0)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    CloneItem item = list[i];
                    if (item.CheckAsset(abName, assetName))
                    {
                        list.RemoveAt(i);
                        --mTotalNum;
                        return item;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns false without caching when the GameObject is gone or ABName is empty; otherwise
        /// the item is recycled and parented to this object.
        /// </summary>
        public bool EnCahche(CloneItem item)
        {
            
            if (item.mGameobject != null)
            {
                string abName = item.ABName;
                if (string.IsNullOrEmpty(abName))
                    return false;
                if (!abList.Contains(abName))
                    abList.Add(abName);
                List<CloneItem> list = null;
                if (!cacheLookup.TryGetValue(abName,out list))
                {
                    list = new List<CloneItem>();
                    cacheLookup.Add(abName, list);
                }
                item.Recyle();
                item.SetParent(transform);
                list.Add(item);
                ++mTotalNum;
                return true;
            }
            return false;
        }

        public void SetParent(Transform trans)
        {
            trans.SetParent(this.transform);
        }

		/// <summary>
		/// Either adds the name or overwrites its flag; these flags outlive ClearAllItems.
		/// </summary>
		public void LockAutoDestroy(string abname, bool flag)
		{
            //锁定卸载不一定会删除
            bool lock_flag;
            if (lockLookup.TryGetValue(abname, out lock_flag))
            {
                lockLookup[abname] = flag;
            }
			else
			{
                lockLookup.Add(abname, flag);
            }
        }

        /// <summary>
        /// Deletes every cached item; lockLookup and mABIdx are left as they are, and OnDestroy
        /// passes false so no coroutine starts.
        /// </summary>
        public void ClearAllItems(bool gc = true)
        {
            foreach (var kv in cacheLookup)
            {
                for (int i = 0; i < kv.Value.Count; i++)
                {
                    kv.Value[i].Delete();
                }
            }
            cacheLookup.Clear();
            abList.Clear();
            mTotalNum = 0;
            if (gc)
            {
                StartCoroutine(StartGC());
            }
        }

		/// <summary>
		/// Waits for the end of the current frame before forcing a full collection.
		/// </summary>
		public IEnumerator StartGC()
		{
            yield return Yielders.EndOfFrame;
            System.GC.Collect();
		}
    }
}
