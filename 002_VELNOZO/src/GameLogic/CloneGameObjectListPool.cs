/*
 * Adds batch creation to CloneGameObjectPool, taking parallel arrays in which index i describes
 * one item, so each array needs at least len entries. When IsClonePrefab is false, a pooled
 * DownloadCommandList first reuses items from the global cache, issues a DownloadCommand for each
 * of the others and collects their results as CommandInfo until the expected count arrives. Then
 * OnCreatePrefabListCallback clones them in a coroutine, reports each one through mOnLoadFinish,
 * disposes the command list and sends listeners the created items together. When IsClonePrefab is
 * true, prefabs come from GetPrefab and are cloned straight away in a coroutine. Both clone loops
 * wait for the end of the frame whenever CanClone returns false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Common;
using AssetBundleSystem;
using UnityEngine;

namespace GameLogic
{
    //这里其实还是复用的CloneGameObjectPool的控制，方便平滑迁移
    public class CloneGameObjectListPool : CloneGameObjectPool
    {
        /// <summary>
        /// Null entries in NofityList are skipped; every other listener gets the same list.
        /// </summary>
        protected void InvokeNotifyItemsAction(List<CloneItem> items, CloneGameNotifyType typo )
        {
            if (NofityList != null)
            {
                for (int i = 0; i < NofityList.Count; ++i)
                {
                    if ((NofityList[i] != null))
                    {
                        NofityList[i].InvokeItemsAction(items, typo);
                    }
                }
            }
        }
        // CreatItem 用于支持相同的prefab持有多个共存 的情况下，name不一样.
        // name 用于LockAutoReleaseItems 这个API，而且attach与name均为传入唯一的string值
        // attach 对于动态字体的克隆上层追踪用，name的辨识对克隆object 进行严重冲突的区分 建议使用僵尸Guid来区分，玩家的logicid也可以

        public void CreatItemList(int len, string[] abName, string[] assetName, Transform[] parent, int[] order, Vector3[] pos, string[] attach, float[] showDelay, bool[] loadAvtive)
        {
            // Walks the whole abName array, not only the first len entries.
            LockAutoReleaseItems(abName, false);

            if (!IsClonePrefab)
            {
                // The two pool flags are ORed, so one enabled pool is enough to pass true.
                DownloadCommandList.Start(this, len, EnablePool | EnableSelfPool , abName, assetName, parent, order, pos, attach, showDelay, loadAvtive, OnCreatePrefabListCallback);
                return;
            }
            OnCloneItemList(len, abName, assetName, parent, order, pos, attach, showDelay, loadAvtive);
        }

        // CommandInfo 记录已克隆ask
        public class CommandInfo
        {
            /// <summary>
            /// Key reported back through mOnLoadFinish, and matched against mDeleteList to spot
            /// cancelled requests.
            /// </summary>
            public string key;
            public DownloadCommand command;
            public GameObject obj;
            public IAssetRef assetRef
            {
                get { return m_assetRefHolder.assetRef; }
                set { m_assetRefHolder.assetRef = value; }
            }
            protected AssetRefHolder m_assetRefHolder = new AssetRefHolder();

            public CommandInfo(string _key,DownloadCommand _command, GameObject _obj, IAssetRef _assetRef)
            {
                key = _key;
                command = _command;
                obj = _obj;
                assetRef = _assetRef;
            }

            /// <summary>
            /// Releases the download command and clears the references; the entry is not reused
            /// after this.
            /// </summary>
            public void Dispose()
            {
                key = "";
                if (command != null )
                    command.Release();
                assetRef = null;
                obj = null;
            }
        }

        //同时克隆一组对象,让返回时所有对象可用
        public class DownloadCommandList
        {
            private List<CommandInfo> m_List = new List<CommandInfo>();
            /// <summary>
            /// Static, so disposed lists from every pool are shared and reused by Start.
            /// </summary>
            private static Queue<DownloadCommandList> m_lookup = new Queue<DownloadCommandList>();
            private bool m_enable;
            /// <summary>
            /// Number of OnLoaded calls to wait for, which is len less the global cache hits.
            /// </summary>
            private int m_Len;
            private int m_curLen;
            public CloneGameObjectPool control;

            /// <summary>
            /// Value passed to every DownloadCommand.Create this class makes.
            /// </summary>
            static float m_outTime = 10;
            private System.Action<List<CommandInfo>,DownloadCommandList> m_Callback;
            public static void Start(CloneGameObjectPool con, int len, bool usingPool, string[] abName, string[] assetName, Transform[] parent, int[] order, Vector3[] pos, string[] attach, float[] showDelay, bool[] loadAvtive,System.Action<List<CommandInfo>, DownloadCommandList> callback)
            {
                DownloadCommandList list;
                if (m_lookup.Count > 0)
                    list = m_lookup.Dequeue();
                else
                    list = new DownloadCommandList();

                list.Init(con, len, usingPool, abName, assetName, parent, order, pos, attach, showDelay, loadAvtive, callback);
            }

            public void Init(CloneGameObjectPool con,int _len, bool usingPool, string[] abName, string[] assetName, Transform[] parent, int[] order, Vector3[] pos, string[] attach, float[] showDelay, bool[] loadAvtive, System.Action<List<CommandInfo>, DownloadCommandList> callback)
            {
                control = con;
                m_enable = true;
                m_Len = _len;
                m_Callback = callback;
                // Items taken from the global cache are reenabled at once and never call OnLoaded,
                // so they are taken off m_Len. If every item is taken, the list is disposed at once.
                for (int i = 0; i < _len; i++)
                {
                    //优先去global 缓存, 仅对非实例化的prefab，实例化的prefab会返回为空
                    CloneItem globalItem = control.GetGlobalCache(abName[i], assetName[i]);
                    // With len 3 and one global hit, m_Len becomes 2, and the callback fires on
                    // the second OnLoaded.
                    if (globalItem != null)
                    {
                        --m_Len;
                        globalItem.SetCreater(control);
                        control.ReableItem(globalItem, parent[i], order[i], pos[i], attach[i], showDelay[i], loadAvtive[i]);
                    }
                    else
                    {
                        DownloadCommand.Create(control, usingPool, abName[i], assetName[i], parent[i], order[i], pos[i], attach[i], showDelay[i], loadAvtive[i], OnLoaded, m_outTime, false);
                    }
                }
                if (m_Len <= 0)
                    Dispose();
            }

            public void Dispose()
            {
                // The guard makes a second call do nothing, so an instance is never queued for
                // reuse twice.
                if (!m_enable)
                    return;

                m_enable = false;
                m_Len = 0;
                m_curLen = 0;
                for (int i = 0; i < m_List.Count; i++)
                {
                    m_List[i].Dispose();
                }
                m_List.Clear();

                m_Callback = null;
                m_lookup.Enqueue(this);
            }


            /// <summary>
            /// Results are kept in arrival order, not in request order.
            /// </summary>
            private void OnLoaded(string key,DownloadCommand command, GameObject obj, IAssetRef assetRef)
            {
                ++m_curLen;
                m_List.Add(new CommandInfo(key,command,obj, assetRef));
                
                // Fires once the count reaches m_Len; with control gone the results are never
                // passed on and the list is disposed here.
                if (m_curLen >= m_Len && control != null)
                {
                    // After this callback the list stays live until the receiver calls Dispose on
                    // it.
                    if (m_Callback != null)
                        m_Callback.Invoke(m_List,this);
                }
                else if (m_curLen >= m_Len)
                {
                    Dispose();
                }
            }

        }


        private void OnCreatePrefabListCallback(List<CommandInfo> commandList, DownloadCommandList cmd)
        {
            // Coroutines cannot start on an inactive object, so that path clones nothing and only
            // reports each key as failed.
            if (this.gameObject.activeInHierarchy)
            {
                StartCoroutine(StartCloneItemsListIEnumerator(commandList, cmd));
            }
            else
            {
                OnCloneItemList(commandList, cmd);
            }
        }

        private void OnCloneItemList(List<CommandInfo> commandList, DownloadCommandList cmd)
        {
            // Unity's null check, false once this component has been destroyed.
            if (this != null)
            {
                for (int i = 0; i < commandList.Count; ++i)
                {
                    var commandInfo = commandList[i];
                    var asset = commandInfo.obj;
                    var command = commandInfo.command;
                    var assetRef = commandInfo.assetRef;
                    var tempKey = commandInfo.key;
                    if (mDeleteList.Contains(tempKey))
                    {
                        mDeleteList.Remove(tempKey);
                    }

                    if (mOnLoadFinish != null)
                    {
                        mOnLoadFinish(string.Empty, -1, tempKey);
                    }
                }
                cmd.Dispose();
            }
        }

        private IEnumerator StartCloneItemsListIEnumerator(List<CommandInfo> commandList, DownloadCommandList cmd)
        {
            if (this != null)
            {
                var items = new List<CloneItem>();

                for (int i = 0; i < commandList.Count; ++i)
                {
                    var commandInfo = commandList[i];
                    var asset = commandInfo.obj;
                    var command = commandInfo.command;
                    var assetRef = commandInfo.assetRef;
                    var tempKey = commandInfo.key;
                    CloneItem item = null;
                    // A key in mDeleteList marks a request cancelled after it was issued; it is
                    // removed and reported as failed.
                    if (mDeleteList.Contains(tempKey))
                    {
                        mDeleteList.Remove(tempKey);
                        //这里触发OnLoadFinish，并不一定对应着CreatNameItem.因为NameItem的请求的key可能会被移除，
                        //那么Attach属性不一定就可用，这里给出回调无效Name
                        if (mOnLoadFinish != null)
                        {
                            mOnLoadFinish(string.Empty, -1, tempKey);
                        }
                    }
                    else if (command == null || asset == null || assetRef == null)
                    {
                        if (mOnLoadFinish != null)
                        {
                            mOnLoadFinish(string.Empty, -1, tempKey);
                        }
                    }
                    else
                    {
                        // Cloning settings come from the command, since the arrays of the request
                        // are not kept.
                        string assetName = command.m_assetName;
                        string abname = command.m_abName;
                        Transform parent = command.m_parent;
                        Vector3 pos = command.m_pos;
                        int order = command.m_order;
                        string attach = command.m_attach;
                        float showDelay = command.m_showDelay;
                        bool loadAvtive = command.m_loadAvtive;

                        // When CanClone returns false the loop waits until the end of the frame
                        // and calls ResetCloneTag before cloning.
                        if (!CanClone())
                        {
                            yield return new WaitForEndOfFrame();
                            ResetCloneTag();
                        }

                        item = CloneItemByPrefab(assetName, abname, asset, assetRef, parent, pos, Vector3.one, order, attach, showDelay, loadAvtive);

                        if (item != null)
                        {
                            items.Add(item);
                        }

                        // A failed clone is still reported, with uid -1.
                        int uid = item != null ? item.GetGuid() : -1;

                        if (mOnLoadFinish != null)
                        {
                            mOnLoadFinish(assetName, uid, attach);
                        }
                    }
                }
                // Disposing releases the commands and their asset references, after all cloning
                // for the batch is done.
                cmd.Dispose();
                InvokeNotifyItemsAction(items, CloneGameNotifyType.eCreated);
            }
        }

        //Pool在非异步模式下使用的
        public void OnCloneItemList(int len, string[] abNames, string[] assetNames, Transform[] parents, int[] orders, Vector3[] poss, string[] attachs, float[] showDelays, bool[] loadAvtives)
        {
            // Returns without any mOnLoadFinish call or notification when the object is inactive.
            if (!this.gameObject.activeInHierarchy)
            {
                return;
            }

            StartCoroutine(StartCloneItemsListIEnumerator(len, abNames, assetNames, parents, orders, poss, attachs, showDelays, loadAvtives));
        }

        private IEnumerator StartCloneItemsListIEnumerator(int len, string[] abNames, string[] assetNames, Transform[] parents, int[] orders, Vector3[] poss, string[] attachs, float[] showDelays, bool[] loadAvtives)
        {
            var items = new List<CloneItem>();

            for (int i = 0; i < len; ++i)
            {
                string abName = abNames[i];
                string assetName = assetNames[i];
                Transform parent = parents[i];
                Vector3 pos = poss[i];
                int order = orders[i];
                string attach = attachs[i];
                float showDelay = showDelays[i];
                bool loadAvtive = loadAvtives[i];

                var asset = GetPrefab(assetName);
                if (!CanClone())
                {
                    yield return new WaitForEndOfFrame();
                    ResetCloneTag();
                }
                // No asset reference is passed here, unlike the downloaded path.
                CloneItem item = CloneItemByPrefab(assetName, abName, asset, null, parent, pos, Vector3.one, order, attach, showDelay, loadAvtive);

                if (item != null)
                {
                    items.Add(item);
                }

                int uid = item != null ? item.GetGuid() : -1;
                if (mOnLoadFinish != null)
                {
                    mOnLoadFinish(assetName, uid, attach);
                }
            }
            InvokeNotifyItemsAction(items, CloneGameNotifyType.eCreated);
        }

        public void LockAutoReleaseItems(string[] names, bool force = false)
        {
            // Each name is passed on its own to LockAutoRelease with the same force flag.
            for (int i = 0; i < names.Length; ++i)
            {
                LockAutoRelease(names[i], force);
            }
        }
    }



}
