/*
 * Pools cloned GameObjects for one owner object. Child items are requested by asset bundle and
 * asset name and are served from the shared CloneGameObjectInterface cache or from this
 * component's own per-name queues when possible. Otherwise they are loaded through pooled
 * DownloadCommand objects, whose completion callback clones the prefab under a parent. Live items
 * are tracked three ways, by guid in mUseLookup, in order-sorted mUseList and in mGuidList for
 * iteration, and these are updated together on each add and remove. Deletions return items to
 * whichever pool is enabled, and disabling, destroying or delayed destruction drain the live set
 * and unlock the auto-destroy locks recorded by name.
 */
using Common;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GameLogic
{
    public class CloneGameObjectPool : MonoBehaviour
    {
        /// <summary>
        /// Called with (asset name, guid, attach) when a child item finishes; failure paths pass an
        /// empty name and guid -1 so the caller can still match the attach.
        /// </summary>
        protected CloneObjectDelegate mOnLoadFinish;
        /// <summary>
        /// Invoked only through InovkeRefreshFinishAction, with the same argument shape as
        /// mOnLoadFinish.
        /// </summary>
        protected CloneObjectDelegate mOnRefreshFinish;
        /// <summary>
        /// Live items keyed by guid; CloneItemByPrefab and ReableItem use Add, so a guid already
        /// present makes Dictionary.Add throw.
        /// </summary>
        protected Dictionary<int, CloneItem> mUseLookup = new Dictionary<int, CloneItem>();
        /// <summary>
        /// Same live items, kept sorted by mOrder for SortSibling.
        /// </summary>
        protected List<CloneItem> mUseList = new List<CloneItem>();
        /// <summary>
        /// Attach keys whose delete was requested before their load finished; the pending callback
        /// consumes the entry and reports failure instead of cloning.
        /// </summary>
        protected List<string> mDeleteList = new List<string>();
        /// <summary>
        /// Guids in insertion order; Update, GetItemByAttach and DeleteChildItemByAttach walk this
        /// list and index mUseLookup with each entry, so every guid here must also be a key there.
        /// </summary>
        List<int> mGuidList = new List<int>();
        /// <summary>
        /// Bundle names this pool locked against auto-destroy in the shared interface; each exit
        /// path unlocks every entry and clears the list.
        /// </summary>
        protected List<string> mLockDestroyList = new List<string>();
        /// <summary>
        /// Count of live items: incremented on each add, decremented on delete only if the item was
        /// in mUseList, and zeroed in OnDisable when PoolInDisable is set.
        /// </summary>
        protected int mItemNum;

        [HideInInspector]
        public CloneGameObjectPool Instance { get; private set; }
        /// <summary>
        /// When true, released items go to the shared interface cache and EnableSelfPool is
        /// ignored.
        /// </summary>
        public bool EnablePool;
        /// <summary>
        /// Used only when EnablePool is false: released items go into the mEnqueueLookup queues.
        /// </summary>
        public bool EnableSelfPool;
        /// <summary>
        /// When true, OnDisable returns every live item to the pool and unlocks the recorded names.
        /// </summary>
        public bool PoolInDisable;
        /// <summary>
        /// Gates LockAutoRelease unless its force flag is set; CreatChildItem does not force,
        /// CreateCacheItem does.
        /// </summary>
        public bool IsLockRelease = false;
        /// <summary>
        /// Required by DelayDestoryCloneItems; it is scaled to zero there and destroyed together
        /// with this object.
        /// </summary>
        public Transform DestoryTransform;
        public bool DeflayAlpha = false;
 
        /// <summary>
        /// Every entry receives the eCreated, eDelete and eDestoryAll notifications; null entries
        /// are skipped.
        /// </summary>
        public List<CloneGameNotify> NofityList;
        /// <summary>
        /// When true, DownloadCommand takes prefabs from ClonePrefabList by asset name instead of
        /// loading them from an asset bundle.
        /// </summary>
        public bool IsClonePrefab;

        public List<GameObject> ClonePrefabList = new List<GameObject>();
        /// <summary>
        /// Built once in Awake from ClonePrefabList, keyed by GameObject name; two prefabs with the
        /// same name make Add throw, and later changes to the list are not picked up.
        /// </summary>
        protected Dictionary<string, GameObject> ClonePrefabLookup = new Dictionary<string, GameObject>();
        protected void Awake()
        {
            Instance = this;

            for (int i = 0; i < ClonePrefabList.Count; i++)
                ClonePrefabLookup.Add(ClonePrefabList[i].name, ClonePrefabList[i]);
        }
        /// <summary>
        /// Ticks every live item, then every pending DownloadCommand. The command list is static
        /// and shared by all pools. It is walked backwards because a command's Update can Dispose
        /// it, which removes it from m_LoadingCommand without shifting the entries still to be
        /// visited.
        /// </summary>
        protected void Update()
        {
            for (int i = 0; i < mGuidList.Count; i++)
            {
                CloneItem value = mUseLookup[mGuidList[i]];
                if (value != null)
                    value.Update();
            }

            if (m_LoadingCommand.Count > 0)
            {
                for (int i = m_LoadingCommand.Count - 1; i >= 0; i--)
                {
                    DownloadCommand cmd = m_LoadingCommand[i];
                    if (cmd != null)
                        cmd.Update();
                }
            }
        }
        /// <summary>
        /// Coroutines are stopped unconditionally, so pending frame-spread clones and cache fills
        /// are dropped; items are released only when PoolInDisable is set.
        /// </summary>
        protected void OnDisable()
        {
            this.StopAllCoroutines();
            //释放处理
            if (PoolInDisable)
            {
                //解锁自动库池清除
                if (SharedSingletonBehaviour<CloneGameObjectInterface>.Instance != null)
                {
                    for (int i = 0; i < mLockDestroyList.Count; i++)
                        SharedSingletonBehaviour<CloneGameObjectInterface>.Instance.LockAutoDestroy(mLockDestroyList[i], false);
                }
                mLockDestroyList.Clear();
                //释放Item
                mItemNum = 0;
                // Items go back to the pool before the collections are cleared; mItemNum is zeroed
                // directly rather than decremented per item.
                foreach (var lookup in mUseLookup)
                {
                    CloneItem item = lookup.Value;
                    EnqueuePool(item);
                }
                mUseLookup.Clear();
                mUseList.Clear();
                mGuidList.Clear();
                //释放Action
                InvokeNotifyAction(null, CloneGameNotifyType.eDestoryAll);
            }
        }
        /// <summary>
        /// Deletes everything held in this component's own queues first, then releases live items
        /// and unlocks names as OnDisable does, regardless of PoolInDisable.
        /// </summary>
        protected void OnDestroy()
        {
            Instance = null;
            //清空自身缓存
            foreach (var kv in mEnqueueLookup)
            {
                var queue = kv.Value;
                while (queue != null && queue.Count > 0)
                {
                    CloneItem item = kv.Value.Dequeue();
                    if (item != null)
                        item.Delete();
                }
            }
            mEnqueueLookup.Clear();
            //解锁自动库池清除
            if (SharedSingletonBehaviour<CloneGameObjectInterface>.Instance)
            {
                for (int i = 0; i < mLockDestroyList.Count; i++)
                    SharedSingletonBehaviour<CloneGameObjectInterface>.Instance.LockAutoDestroy(mLockDestroyList[i], false);
            }
            mLockDestroyList.Clear();
            //释放Item
            foreach (var lookup in mUseLookup)
            {
                CloneItem item = lookup.Value;
                EnqueuePool(item);
            }
            mUseLookup.Clear();
            mUseList.Clear();
            mGuidList.Clear();
            //释放Action
            InvokeNotifyAction(null, CloneGameNotifyType.eDestoryAll);

            this.StopAllCoroutines();
        }

        /// <summary>
        /// Passes null as the item for eDestoryAll.
        /// </summary>
        public void InvokeNotifyAction(CloneItem item, CloneGameNotifyType typo)
        {
            if (NofityList != null)
            {
                for (int i = 0; i < NofityList.Count; i++)
                {
                    if (NofityList[i] != null)
                        NofityList[i].InvokeAction(item, typo);
                }
            }
        }
        /// <summary>
        /// Returns how many items the shared interface holds under the given name, or 0 when the
        /// interface or its list is absent; callers pass the bundle name.
        /// </summary>
        int GetQueueCount(string name)
        {
            if (SharedSingletonBehaviour<CloneGameObjectInterface>.Instance == null)
                return 0;
            var list = SharedSingletonBehaviour<CloneGameObjectInterface>.Instance.GetItems(name);
            if (list != null)
                return list.Count;
            return 0;
        }
        //锁定自动释放（0-count）
        public void LockAutoRelease(string name, bool force = false)
        {
            // Does nothing unless IsLockRelease or force is set. The name is recorded before the
            // interface check, so a lock requested while the interface is absent is still unlocked
            // on exit.
            if (!IsLockRelease && !force)
                return;
            if (!mLockDestroyList.Contains(name))
                mLockDestroyList.Add(name);
            if (SharedSingletonBehaviour<CloneGameObjectInterface>.Instance == null)
            {
                return;
            }
            SharedSingletonBehaviour<CloneGameObjectInterface>.Instance.LockAutoDestroy(name, true);
        }
        /// <summary>
        /// Chooses one destination: the shared cache when EnablePool is set and the interface
        /// exists, the self pool when only EnableSelfPool is set, otherwise Delete. If the shared
        /// cache refuses the item or the interface is missing, the item is deleted.
        /// </summary>
        void EnqueuePool(CloneItem item)
        {
            if (item == null)
                return;
            bool isCahche = false;
            if (EnablePool)
            {
                if (SharedSingletonBehaviour<CloneGameObjectInterface>.Instance)
                    isCahche = SharedSingletonBehaviour<CloneGameObjectInterface>.Instance.EnCahche(item);
            }
            else
            {
                if (EnableSelfPool)
                {
                    //子池
                    EnqueueSelfPool(item);
                    isCahche = true;
                }
            }
            if (!isCahche)
                item.Delete();
        }

        /// <summary>
        /// Reuses a cached item when one exists, otherwise constructs a new CloneItem, so the
        /// result is never null.
        /// </summary>
        public CloneItem GetItem(string abName, string assetName)
        {
            CloneItem item = null;
            item = GetGlobalCache(abName, assetName);
            if (item == null)
                item = new CloneItem(assetName);
            return item;
        }

        /// <summary>
        /// Tries the shared cache first, then the self pool keyed by assetName; EnqueueSelfPool
        /// files items under item.mType, so reuse depends on those keys matching. Returns null when
        /// both are empty.
        /// </summary>
        public CloneItem GetGlobalCache(string abName,string assetName)
        {
            CloneItem item = null;
            if (SharedSingletonBehaviour<CloneGameObjectInterface>.Instance)
                item = SharedSingletonBehaviour<CloneGameObjectInterface>.Instance.GetCahche(abName, assetName);
            if (item == null)
                item = DequeueSelfPool(assetName);

            return item;
        }

        /// <summary>
        /// Self pool: one queue per item type, filled by EnqueueSelfPool and drained by
        /// DequeueSelfPool and OnDestroy.
        /// </summary>
        protected Dictionary<string, Queue<CloneItem>> mEnqueueLookup = new Dictionary<string, Queue<CloneItem>>();
#region 子池
        /// <summary>
        /// Calls Recyle on the item even when it is already queued; only the enqueue is skipped for
        /// a duplicate guid.
        /// </summary>
        void EnqueueSelfPool(CloneItem item)
        {
            Queue<CloneItem> itemList;
            string name = item.mType;
            if (!mEnqueueLookup.TryGetValue(name, out itemList))
            {
                itemList = new Queue<CloneItem>();
                mEnqueueLookup.Add(name, itemList);
            }
            item.Recyle();
            //此处为避免多次缓存
            if (!CheckExist(itemList, item.GetGuid()))
                itemList.Enqueue(item);
        }

        /// <summary>
        /// Linear scan over a copy of the queue, since Queue has no keyed lookup; returns true on
        /// the first guid match.
        /// </summary>
        bool CheckExist(Queue<CloneItem> itemList, int guid)
        {
            if (itemList.Count <= 0)
                return false;
            CloneItem[] array = itemList.ToArray();
            foreach (var item in array)
            {
                if (item.GetGuid() == guid)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Creates and stores an empty queue for an unknown name, skips null entries, and returns
        /// null when no item is left.
        /// </summary>
        CloneItem DequeueSelfPool(string name)
        {
            Queue<CloneItem> itemList;
            CloneItem item = null;
            if (!mEnqueueLookup.TryGetValue(name, out itemList))
            {
                itemList = new Queue<CloneItem>();
                mEnqueueLookup.Add(name, itemList);
            }
            while (itemList.Count > 0)
            {
                CloneItem newItem = itemList.Dequeue();
                if (newItem != null)
                {
                    item = newItem;
                    break;
                }
            }
            return item;
        }
        #endregion
        //创建子Item
        public void CreatChildItem(string abName, string assetName, Transform parent, int order, Vector3 pos, string attach, float showDelay = 0, bool loadAvtive = true)
        {
            // Locks the bundle name first, which only takes effect when IsLockRelease is set. A
            // cached item is reattached synchronously and mOnLoadFinish fires before this returns.
            // Otherwise a DownloadCommand is created with pooling requested when either pool is
            // enabled, and completion arrives in OnCreatePrefabCallback; with IsClonePrefab that
            // callback is invoked from inside Create.
            LockAutoRelease(abName);
            CloneItem item = GetGlobalCache(abName, assetName);
            if (item != null)
            {
                item.SetCreater(this);
                ReableItem(item,  parent, order, pos, attach,showDelay, loadAvtive);
            }
            else
            {
                DownloadCommand.Create(this, this.EnablePool||this.EnableSelfPool, abName, assetName, parent, order, pos, attach, showDelay, loadAvtive, OnCreatePrefabCallback);
            }



        }

        /// <summary>
        /// Returns null without side effects when prefab or parent is null. Otherwise it reuses or
        /// creates an item, builds its GameObject, places it, registers its guid in all three
        /// collections and re-sorts siblings by order.
        /// </summary>
        protected CloneItem CloneItemByPrefab(string name, string abName, GameObject prefab, AssetBundleSystem.IAssetRef assetRef, Transform parent, Vector3 pos, Vector3 scale, int order, string attach, float showDelay = 0, bool loadAvtive = true)
        {
            if (prefab == null)
            {
                Debug.LogErrorFormat("unfind prefab name:{0}", name);
                return null;
            }
            if (parent == null)
                return null;

            CloneItem item = GetItem(abName, name);
            item.CreateGameObject(name, abName, prefab, assetRef, this);
            item.Reable(parent, pos, scale, order, attach,showDelay, this.DeflayAlpha,loadAvtive);
            item.SetName(prefab);
            int guid = item.GetGuid();
            this.mUseLookup.Add(guid, item);
            this.mItemNum++;
            if (!this.mUseList.Contains(item))
                this.mUseList.Add(item);
            if(!this.mGuidList.Contains(guid))
                this.mGuidList.Add(guid);
            SortSibling();
            return item;
        }
        /// <summary>
        /// Maximum clones per frame for StartCloneItemIEnumerator; zero or negative means
        /// unlimited.
        /// </summary>
        public int FrameCloneCount = -1;
        /// <summary>
        /// Clones counted this frame; raised by OnClone and reset after the one-frame wait in
        /// StartCloneItemIEnumerator.
        /// </summary>
        protected int mFrameCloneCount = 0;
        /// <summary>
        /// Coroutines cannot be started on an inactive GameObject, so an inactive pool clones
        /// immediately instead of going through the frame-limited coroutine.
        /// </summary>
        void OnCreatePrefabCallback(string attach, DownloadCommand command, GameObject prefab, AssetBundleSystem.IAssetRef assetRef)
        {
            if (this.gameObject.activeInHierarchy)
                this.StartCoroutine(StartCloneItemIEnumerator(attach, command, prefab,assetRef));
            else
                OnCloneItem(attach, command, prefab, assetRef);
        }

        /// <summary>
        /// The this == null check uses Unity's overloaded equality, which is true once the
        /// component is destroyed, so late load results are dropped without invoking callbacks.
        /// </summary>
        void OnCloneItem(string attach, DownloadCommand command, GameObject prefab, AssetBundleSystem.IAssetRef assetRef)
        {
            if (this == null)
                return;
            // A pending delete for this attach cancels the clone and is reported as a failure.
            if (this.mDeleteList.Contains(attach))
            {
                this.mDeleteList.Remove(attach);
                //删除掉attach
                //加载失败
                if (mOnLoadFinish != null)
                    mOnLoadFinish(string.Empty, -1, attach);
            }
            else
            {
                // A null command comes from DownloadCommand's failure path, including timeout.
                if (prefab == null || command == null || command.m_parent == null)
                {
                    //加载失败
                    if (mOnLoadFinish != null)
                        mOnLoadFinish(string.Empty, -1, attach);
                    return;
                }
                string abName = command.m_abName;
                string assetName = command.m_assetName;
                Transform parent = command.m_parent;
                Vector3 pos = command.m_pos;
                int order = command.m_order;
                float showDelay = command.m_showDelay;
                bool loadAvtive = command.m_loadAvtive;
                CloneItem e = this.CloneItemByPrefab(assetName, abName, prefab,assetRef,parent, pos, Vector3.one, order, attach, showDelay, loadAvtive);
                if (e == null)
                {
                    //加载失败
                    if (mOnLoadFinish != null)
                        mOnLoadFinish(string.Empty, -1, attach);
                    return;
                }

                if (mOnLoadFinish != null)
                    mOnLoadFinish(assetName, e.GetGuid(), attach);
                InvokeNotifyAction(e, CloneGameNotifyType.eCreated);
            }
        }

        /// <summary>
        /// Same flow as OnCloneItem, except that when the per-frame limit is reached it waits once
        /// until the end of the frame and resets the counter before cloning. Example:
        /// FrameCloneCount 2 with mFrameCloneCount 2 makes CanClone false, so this clone is pushed
        /// to the end of the frame with the counter back at 0.
        /// </summary>
        System.Collections.IEnumerator StartCloneItemIEnumerator(string attach, DownloadCommand command, GameObject prefab, AssetBundleSystem.IAssetRef assetRef)
        {
            if (this == null)
                yield break;
            if (this.mDeleteList.Contains(attach))
            {
                this.mDeleteList.Remove(attach);
                //删除掉attach
                //加载失败
                if (mOnLoadFinish != null)
                    mOnLoadFinish(string.Empty, -1, attach);
            }
            else
            {
                //帧克隆
                if (prefab == null || command == null || command.m_parent == null)
                {
                    //加载失败
                    if (mOnLoadFinish != null)
                        mOnLoadFinish(string.Empty, -1, attach);
                    yield break;
                }
                string abName = command.m_abName;
                string assetName = command.m_assetName;
                Transform parent = command.m_parent;
                Vector3 pos = command.m_pos;
                int order = command.m_order;
                float showDelay = command.m_showDelay;
                bool loadAvtive = command.m_loadAvtive;

                if (!CanClone())
                {
                    yield return new WaitForEndOfFrame();
                    ResetCloneTag();
                }
                CloneItem e = this.CloneItemByPrefab(assetName, abName, prefab,assetRef, parent, pos, Vector3.one, order, attach,showDelay,loadAvtive);
                if (e == null)
                {
                    //加载失败
                    if (mOnLoadFinish != null)
                        mOnLoadFinish(string.Empty, -1, attach);
                    yield break;
                }

                if (mOnLoadFinish != null)
                    mOnLoadFinish(assetName, e.GetGuid(), attach);
                InvokeNotifyAction(e, CloneGameNotifyType.eCreated);
            }
        }
        //重新获取Item
        public void ReableItem(CloneItem item ,Transform parent, int order, Vector3 pos, string attach,float showDelay,bool loadAvtive)
        {
            // Same registration as CloneItemByPrefab for an item taken from a cache, followed
            // directly by the load-finish callback and the eCreated notification, since no
            // download is involved.
            item.Reable(parent, pos, Vector3.one, order, attach,showDelay, this.DeflayAlpha,loadAvtive);
            int guid = item.GetGuid();
            this.mUseLookup.Add(guid, item);
            this.mItemNum++;
            if (!this.mUseList.Contains(item))
                this.mUseList.Add(item);
            if (!this.mGuidList.Contains(guid))
                this.mGuidList.Add(guid);
            SortSibling();
            if (mOnLoadFinish != null)
                mOnLoadFinish(item.AssetName, guid, attach);

            InvokeNotifyAction(item, CloneGameNotifyType.eCreated);
        }
        
        /// <summary>
        /// Takes a comma-separated attach list; for example "a,b" shows the first live item with
        /// attach a and then the one with b, and unmatched names are skipped.
        /// </summary>
        public void ActiveItemList(string attachList)
        {
            string[] attachArray = attachList.Split(",".ToCharArray());
            for (int i = 0; i < attachArray.Length; i++)
            { 
                CloneItem item = GetItemByAttach(attachArray[i]);
                if (item != null)
                    item.ShowItem();
            }
        }

        /// <summary>
        /// List.Sort is not stable, so items with equal mOrder may change relative position; each
        /// item's SortSibling is then called in ascending order.
        /// </summary>
        public void SortSibling()
        {
            mUseList.Sort(delegate (CloneItem x, CloneItem y)
            {
                return x.mOrder.CompareTo(y.mOrder);
            });
            for (int i = 0; i < mUseList.Count; i++)
            {
                CloneItem item = mUseList[i];
                if (item != null)
                    item.SortSibling();
            }
        }

        /// <summary>
        /// Returns the first live item, in guid insertion order, whose attach matches, or null.
        /// </summary>
        CloneItem GetItemByAttach(string attach)
        {
            for (int i = 0; i < mGuidList.Count; i++)
            {
                CloneItem item = mUseLookup[mGuidList[i]];
                if (item.GetAttach() == attach)
                    return item;
            }
            return null;
        }
        //设置加载结束的触发事件：
        public void SetLoadFinishAction(CloneObjectDelegate action)
        {
            mOnLoadFinish = action;
        }
        //设置刷新结束的触发事件：
        public void SetRefreshFinishAction(CloneObjectDelegate action)
        {
            mOnRefreshFinish = action;
        }

        public void InovkeRefreshFinishAction(CloneItem item)
        {
            if (mOnRefreshFinish != null)
                mOnRefreshFinish(item.AssetName, item.GetGuid(), item.GetAttach());
        }

        /// <summary>
        /// Example: FrameCloneCount 3 allows clones while the counter is 0, 1 or 2.
        /// </summary>
        public bool CanClone()
        {
            return FrameCloneCount <= 0 || mFrameCloneCount < FrameCloneCount;
        }
        public void OnClone()
        {
            mFrameCloneCount += 1;
        }
        public void ResetCloneTag()
        {
            mFrameCloneCount = 0;
        }
        /// <summary>
        /// Removes the guid from all tracking, returns the item to the pool and notifies eDelete;
        /// returns false when the guid is not live.
        /// </summary>
        public bool DeleteChildItem(int guid)
        {
            CloneItem item;
            if (this.mUseLookup.TryGetValue(guid, out item))
            {
                this.mUseLookup.Remove(guid);
                this.mGuidList.Remove(guid);
                if (this.mUseList.Contains(item))
                {
                    this.mUseList.Remove(item);
                    this.mItemNum--;
                }
                EnqueuePool(item);
                InvokeNotifyAction(item, CloneGameNotifyType.eDelete);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Removes only the first live item with this attach. When none is live, the attach is
        /// recorded in mDeleteList so that a load still in flight for it is cancelled when it
        /// completes.
        /// </summary>
        public void DeleteChildItemByAttach(string attach)
        {
            for (int i = 0; i < mGuidList.Count; i++)
            {
                CloneItem item = mUseLookup[mGuidList[i]];
                if (item != null && item.mAttach == attach)
                {
                    int guid = item.GetGuid();
                    this.mUseLookup.Remove(guid);
                    this.mGuidList.Remove(guid);
                    if (this.mUseList.Contains(item))
                    {
                        this.mUseList.Remove(item);
                        this.mItemNum--;
                    }
                    EnqueuePool(item);
                    InvokeNotifyAction(item, CloneGameNotifyType.eDelete);
                    return;
                }
            }
            if (!this.mDeleteList.Contains(attach))
                this.mDeleteList.Add(attach);
        }

        /// <summary>
        /// Returns the live item's GameObject, or null for an unknown guid.
        /// </summary>
        public GameObject GetCloneItem(int guid)
        {
            CloneItem item;
            if (this.mUseLookup.TryGetValue(guid, out item))
            {
                return item.mGameobject;
            }
            return null;
        }
        //缓存
        public void CreateCacheItem(string abName, string assetName, int num, int perNum)
        {
            // Prewarms the shared cache only; with EnablePool off nothing happens. Non-positive
            // num and perNum are raised to 1.
            if (!EnablePool)
                return;
            if (perNum <= 0)
                perNum = 1;
            if (num <= 0)
                num = 1;

            //锁定库池不被释放
            LockAutoRelease(abName, true);
            // Example: num 10 with 3 already cached under the bundle name gives needCreate 7; with
            // 10 or more cached, nothing is requested.
            int size = GetQueueCount(abName);
            int needCreate = num - size;
            if (needCreate <= 0)
                return;
            // The command's fields are reused for cache parameters: order carries the target count
            // num, showDelay carries perNum, and the parent is this transform.
            // StartCreateCacheIEnumerator reads them back and recomputes the shortfall after the
            // load.
            DownloadCommand.Create(this, this.EnablePool, abName, assetName, transform, num, Vector3.zero, "", perNum, false, OnCreateCachePrefabCallback);
        }

        /// <summary>
        /// Builds an item outside the live collections and sends it straight to EnqueuePool, so it
        /// never gets a guid entry or a notification.
        /// </summary>
        protected void CloneCacheItem(string name, string abName, GameObject prefab, AssetBundleSystem.IAssetRef assetRef)
        {
            if (prefab == null)
            {
                Debug.LogErrorFormat("unfind prefab name:{0}", name);
                return;
            }

            CloneItem item = new CloneItem(name);
            item.CreateGameObject(name, abName, prefab,assetRef, this);
            item.SetName(prefab);

            EnqueuePool(item);
        }

        /// <summary>
        /// An inactive pool cannot run the coroutine, so the cache fill is abandoned: any pending
        /// delete for the attach is cleared and mOnLoadFinish reports failure.
        /// </summary>
        void OnCreateCachePrefabCallback(string attach, DownloadCommand command, GameObject prefab, AssetBundleSystem.IAssetRef assetRef)
        {
            if (this.gameObject.activeInHierarchy)
                this.StartCoroutine(StartCreateCacheIEnumerator(command, prefab,assetRef));
            else
            {
                if (this.mDeleteList.Contains(attach))
                {
                    this.mDeleteList.Remove(attach);
                }
                //加载失败
                if (mOnLoadFinish != null)
                    mOnLoadFinish(string.Empty, -1, attach);
            }
        }

        /// <summary>
        /// Clones in batches of perNum per frame until the shortfall is filled. Example: num 10, 3
        /// cached and perNum 3 give maxNum 7, cloned as three, wait, three, wait, one.
        /// </summary>
        System.Collections.IEnumerator StartCreateCacheIEnumerator(DownloadCommand command, GameObject prefab, AssetBundleSystem.IAssetRef assetRef)
        {
            if (this == null || command == null)
                yield break;
            string assetname = command.m_assetName;
            string abname = command.m_abName;
            int size = GetQueueCount(abname);
            int num = command.m_order;
            int maxNum = num - size;
            if (maxNum <= 0)
                yield break;

            int perNum = (int)command.m_showDelay;
            if (perNum > maxNum)
                perNum = maxNum;
            int createNum = 0;
            for (int i = 0; i < maxNum; i++)
            {
                CloneCacheItem(assetname, abname, prefab,assetRef);
                if ((++createNum) >= perNum)
                {
                    createNum = 0;
                    yield return new WaitForEndOfFrame();
                }
            }
        }

        /// <summary>
        /// Only used when IsClonePrefab is set; returns null for a name not in ClonePrefabList.
        /// </summary>
        public GameObject GetPrefab(string assetName)
        {
            GameObject prefab = null;
            if (ClonePrefabLookup.TryGetValue(assetName, out prefab))
                return prefab;
            return null;
        }
        //延迟销毁
        public void DelayDestoryCloneItems(int FrameCount)
        {
            // Requires EnablePool, a DestoryTransform and the shared interface; otherwise nothing
            // happens.
            if (!this.EnablePool ||this.DestoryTransform == null || SharedSingletonBehaviour<CloneGameObjectInterface>.Instance == null)
                return;
            //内存缓存处理
            StopAllCoroutines();
            // A non-positive frame count falls back to 5 items per frame.
            FrameCount = FrameCount <= 0 ? 5 : FrameCount;
            // mGuidList is cleared at once so Update stops ticking the live items while they are
            // released over several frames.
            mGuidList.Clear();
            SharedSingletonBehaviour<CloneGameObjectInterface>.Instance.SetParent(this.transform);
            SharedSingletonBehaviour<CloneGameObjectInterface>.Instance.SetParent(DestoryTransform);
            DestoryTransform.localScale = Vector3.zero;
            // Only components on DestoryTransform itself are visited, not its children; behaviours
            // are disabled and CloneGameNotify components destroyed, skipping this pool.
            var children = this.DestoryTransform.GetComponents<Component>();
            for(int i = 0; i < children.Length; i++)
            {
                if (children[i] == this)
                    continue;
                if (children[i] is Behaviour)
                    (children[i] as Behaviour).enabled = false;
                //销毁类似黑幕
                if (children[i] is CloneGameNotify)
                    Destroy(children[i]);
            }
            this.StartCoroutine(StartEnqueuePool(FrameCount));
        }

        /// <summary>
        /// Snapshots and clears the live collections first, then walks the snapshot backwards,
        /// returning frameCount items per frame. It finally unlocks the recorded names and destroys
        /// DestoryTransform's object and this one. Example: 12 items with frameCount 5 are released
        /// 5, 5, 2 over three frames; null entries do not count toward a batch.
        /// </summary>
        System.Collections.IEnumerator StartEnqueuePool(int frameCount)
        {
            int num = 0;
            List<CloneItem> items = new List<CloneItem>();
            foreach (var lookup in mUseLookup)
            {
                items.Add(lookup.Value);
            }
            mUseLookup.Clear();
            mUseList.Clear();
            mGuidList.Clear();
            for (int i = items.Count - 1; i >= 0; i--)
            {
                if (num >= frameCount)
                {
                    num = 0;
                    yield return new WaitForEndOfFrame();
                }
                CloneItem item = items[i];
                if (item != null)
                {
                    EnqueuePool(item);
                    num++;
                }
            }
            //解锁自动库池清除
            for (int i = 0; i < mLockDestroyList.Count; i++)
                SharedSingletonBehaviour<CloneGameObjectInterface>.Instance.LockAutoDestroy(mLockDestroyList[i], false);
            mLockDestroyList.Clear();

            Destroy(this.DestoryTransform.gameObject);
            Destroy(this.gameObject);
        }
        
        /// <summary>
        /// Static: every pending command across all pools, ticked by each pool's Update.
        /// </summary>
        protected static  List<DownloadCommand> m_LoadingCommand = new List<DownloadCommand>();
        /// <summary>
        /// Static free list of disposed commands, reused by Create.
        /// </summary>
        protected static Queue<DownloadCommand> m_lookupQueue = new Queue<DownloadCommand>();
        /// <summary>
        /// One asset request. Create takes a command from the free list or allocates one, Init
        /// fills it and registers it as loading, and Start issues the load. The completion path
        /// invokes the callback and then flags release, so the next Update Disposes the command
        /// back to the free list.
        /// </summary>
        public class DownloadCommand
        {
            public string m_abName;
            public string m_assetName;
            public Transform m_parent;
            /// <summary>
            /// Render order for child items; for cache fills it holds the target item count.
            /// </summary>
            public int m_order;
            public Vector3 m_pos;
            public string m_attach;
            /// <summary>
            /// Show delay for child items; for cache fills it holds the per-frame clone count.
            /// </summary>
            public float m_showDelay;
            public bool m_loadAvtive;
            public bool m_usingPool;
            public bool m_enable;
            /// <summary>
            /// Set by Release or AutoRelease; Update Disposes the command on its next tick.
            /// </summary>
            public bool m_ReladyRelease;
            public CloneGameObjectPool control;
            private float m_curTime;
            public bool m_autoRelease = true;
            /// <summary>
            /// Timeout in seconds of accumulated Time.deltaTime; zero or negative disables it.
            /// Create defaults it to -1, and the pool's calls do not pass one.
            /// </summary>
            public float m_outTime = -1;

            Action<string, DownloadCommand, GameObject, AssetBundleSystem.IAssetRef> m_callback;
            public static void Create(CloneGameObjectPool con, bool usingPool, string abName, string assetName, Transform parent, int order, Vector3 pos, string attach, float showDelay, bool loadAvtive, Action<string, DownloadCommand, GameObject, AssetBundleSystem.IAssetRef> callback, float outTime = -1, bool autoRelease = true)
            {
                DownloadCommand newCommand;
                if (m_lookupQueue.Count > 0)
                {
                    newCommand = m_lookupQueue.Dequeue();
                }
                else
                {
                    newCommand = new DownloadCommand();
                }
                newCommand.Init(con, usingPool, abName, assetName, parent, order, pos, attach, showDelay, loadAvtive, outTime, autoRelease, callback);
                newCommand.Start();
            }

            /// <summary>
            /// In prefab-clone mode the result is delivered synchronously with a null asset ref.
            /// Otherwise the attach is passed through the loader's args so the completion can check
            /// that it still belongs to this command.
            /// </summary>
            void Start()
            {

                if (this.control && this.control.IsClonePrefab)
                {
                    GameObject prefab = this.control.GetPrefab(this.m_assetName);
                    if(prefab == null)
                    {
                        Debug.LogErrorFormat("启用了预制克隆模式，但没有拉引用:{0}", this.m_assetName);
                    }
                    OnDownloadEx(new object[] { this.m_attach }, prefab);
                }
                else
                {

                    AssetBundleSystem.Loader.AssetLoader.LoadAssetAsGameObject(new object[] { this.m_attach }, this.m_abName, this.m_assetName, true, 0, (object[] args, GameObject sp,AssetBundleSystem.IAssetRef assetRef) =>
                    {
                        if (this.m_usingPool)
                        { 
                            // Called only when the command was created with pooling requested.
                            assetRef.MarkUnloadFalse();
                        }

                        OnDownload(args, sp, assetRef);
                    });
                }
            }
            /// <summary>
            /// Disposal is deferred to this tick, so a command that completed inside a callback is
            /// recycled on a later frame. On timeout a null result is delivered, which the callback
            /// treats as failure, and the command then goes through AutoRelease.
            /// </summary>
            public void Update()
            {
                if (!m_enable)
                    return;
                if (this.m_ReladyRelease)
                {
                    this.Dispose();
                    return;
                }
                if (m_outTime <= 0)
                    return;
                this.m_curTime += Time.deltaTime;
                if (this.m_curTime > m_outTime)
                {
                    this.OnDownload(new object[] { this.m_attach }, null, null);
                }
            }
            public void SetAutoRelease(bool auto)
            {
                m_autoRelease = auto;
            }
            /// <summary>
            /// Forces release on the next Update even if auto release was turned off.
            /// </summary>
            public void Release()
            {
                if (!m_enable)
                    return;
                this.m_ReladyRelease = true;
            }
            public void AutoRelease()
            {
                if (!m_enable)
                    return;
                if (!m_autoRelease)
                    return;
                this.m_ReladyRelease = true;
            }
            /// <summary>
            /// Clears request data, leaves the loading list and joins the free list; the m_enable
            /// check makes repeat calls no-ops. control and m_autoRelease are left as they are and
            /// overwritten by the next Init.
            /// </summary>
            public void Dispose()
            {
                if (!m_enable)
                    return;
                this.m_enable = false;
                this.m_ReladyRelease = false;
                if(m_LoadingCommand.Contains(this))
                    m_LoadingCommand.Remove(this);
                this.m_usingPool = false;
                this.m_abName = "";
                this.m_assetName = "";
                this.m_parent = null;
                this.m_order = 0;
                this.m_pos = Vector3.zero;
                this.m_attach = "";
                this.m_showDelay = 0;
                this.m_loadAvtive = false;
                this.m_callback = null;
                this.m_outTime = -1;
                this.m_curTime = 0;
                if(!m_lookupQueue.Contains(this))
                    m_lookupQueue.Enqueue(this);
            }
            /// <summary>
            /// Resets the timer and release flag and marks the command live; the Contains check
            /// keeps a reused command from being listed twice.
            /// </summary>
            void Init(CloneGameObjectPool con, bool usingPool, string abName, string assetName, Transform parent, int order, Vector3 pos, string attach, float showDelay, bool loadAvtive, float outTime, bool autoRelease, Action<string, DownloadCommand, GameObject,AssetBundleSystem.IAssetRef> callback)
            {
                this.control = con;
                m_curTime = 0;
                this.m_ReladyRelease = false;
                this.m_enable = true;
                this.m_usingPool = usingPool;
                this.m_abName = abName;
                this.m_assetName = assetName;
                this.m_parent = parent;
                this.m_order = order;
                this.m_pos = pos;
                this.m_attach = attach;
                this.m_showDelay = showDelay;
                this.m_loadAvtive = loadAvtive;
                this.m_outTime = outTime;
                this.m_autoRelease = autoRelease;
                this.m_callback = callback;
                if(!m_LoadingCommand.Contains(this))
                    m_LoadingCommand.Add(this);
            }

            /// <summary>
            /// Delivers success only when the returned attach matches the current m_attach, release
            /// is not pending and the prefab exists. Every other case calls back with a null
            /// command and prefab, which the pool treats as failure. Nothing is called when control
            /// is destroyed, but the command is still flagged for release.
            /// </summary>
            private void OnDownloadEx(object[] args, GameObject prefab)
            {
                if (this.control)
                {
                    if (args != null && args.Length > 0)
                    {
                        string attach = (string)args[0];
                        if (attach == m_attach && !this.m_ReladyRelease && prefab != null)
                        {
                            if (m_callback != null)
                                m_callback(attach, this, prefab,null);
                        }
                        else
                        {
                            //加载失败
                            if (m_callback != null)
                                m_callback(attach, null, null,null);
                        }
                    }
                    else
                    {
                        if (m_callback != null)
                            m_callback(null, null, null, null);
                    }
                }
                AutoRelease();
            }

            /// <summary>
            /// Same checks as OnDownloadEx, but success also requires a non-null asset ref.
            /// </summary>
            private void OnDownload(object[] args, GameObject prefab, AssetBundleSystem.IAssetRef assetRef)
            {
                if (this.control)
                {
                    if (args != null && args.Length > 0)
                    {
                        string attach = (string)args[0];
                        if (attach == m_attach && !this.m_ReladyRelease && prefab != null && assetRef != null)
                        {
                            if (m_callback != null)
                                m_callback(attach, this, prefab, assetRef);
                        }
                        else
                        {
                            //加载失败
                            if (m_callback != null)
                                m_callback(attach, null, null, null);
                        }
                    }
                    else
                    {
                        if (m_callback != null)
                            m_callback(null, null, null, null);
                    }
                }
                AutoRelease();
            }
        }

    }
}
