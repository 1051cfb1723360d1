/*
 * Caches whole action trees by data-source name. Data sources are registered from TextAssets. Get
 * pops a cached tree or builds a new one through its source, and Free resets a tree and pushes it
 * back under its name. OnUpdate recycles the actions in a stack that has gone longer than the
 * timeout without a Free, and the clear methods recycle every cached tree.
 */
using System.Collections.Generic;
using Pools;
using UnityEngine;

namespace ActionSystem
{
    public class ActionGroupPool : Common.Singleton<ActionGroupPool>, IObjectPool, Common.ILoopAble
    {
        public class ActionStackPool : Stack<Action>
        {
            /// <summary>
            /// Unscaled time of the last Free into this stack; OnUpdate compares it against
            /// c_ReferenceTimeOut.
            /// </summary>
            public float lastReferenceTime;
        }

        /// <summary>
        /// Seconds of unscaled time a stack may go without a Free before OnUpdate recycles its
        /// contents.
        /// </summary>
        private const float c_ReferenceTimeOut = 33.333333f;
        private const float c_TickTime = 1;

        private readonly Dictionary<string, ActionStackPool> freeCache = new Dictionary<string, ActionStackPool>();
        private readonly Dictionary<string, ActionDataSource> actionDataSources = new Dictionary<string, ActionDataSource>();
        public ActionGroupPool() : base()
        {
            ObjectPoolStatistics.Register(this);
        }

        #region API
        /// <summary>
        /// Overwrites any source already registered under the asset's name, unlike
        /// CreateActionDataSource, whose Dictionary.Add throws on a repeated name.
        /// </summary>
        public ActionDataSource CreateActionDataSourceReplace(UnityEngine.TextAsset asset)
        {
            var dataSource = ActionDataSource.CreateTextAsset(asset);
            if (dataSource is null) return null;
            actionDataSources[dataSource.name] = dataSource;
            return dataSource;
        }
        public void CreateActionDataSource(UnityEngine.TextAsset asset)
        {
            var dataSource = ActionDataSource.CreateTextAsset(asset);
            if (dataSource is null) return;
            actionDataSources.Add(dataSource.name, dataSource);
        }

        public ActionDataSource GetActionDataSource(string name)
        {
            ActionDataSource actionDataSource = null;
            if (actionDataSources.TryGetValue(name, out actionDataSource))
                return actionDataSource;
            Debug.LogErrorFormat("unable to find ActionDataSource {0}", name);
            return null;
        }
        Action Create(string name)
        {
            var actionDataSource = GetActionDataSource(name);
            if (actionDataSource is null) return null;
            return actionDataSource.Create();
        }
        /// <summary>
        /// A cache miss and an empty stack both build a fresh tree and count it in countAll, while
        /// a pooled hit leaves countAll unchanged. Naming the new tree is what lets Free file it
        /// under the same key later.
        /// </summary>
        public Action Get(string name)
        {
            ActionStackPool actionPool;
            if (!freeCache.TryGetValue(name, out actionPool))
            {
                // new
                var action = Create(name);
                action.name = name;
                countAll++;
                return action;
            }
            else
            {
                if (actionPool.Count <= 0)
                {
                    var action = Create(name);
                    action.name = name;
                    countAll++;
                    return action;
                }

                return actionPool.Pop();
            }
        }
        public void Free(Action action)
        {
            // OnReset runs before the push, so a later Get receives a tree that has already been
            // reset.
            action.OnReset();
            ActionStackPool actionPool;
            // The first Free for a name creates its stack; Get alone never does.
            if (!freeCache.TryGetValue(action.name, out actionPool))
            {
                actionPool = new ActionStackPool();
                freeCache.Add(action.name, actionPool);
            }
            actionPool.lastReferenceTime = UnityEngine.Time.unscaledTime;
            actionPool.Push(action);
        }
        public void ClearCache()
        {
            foreach (var actions in freeCache)
            {
                foreach (var action in actions.Value)
                {
                    action.Recycle();
                }
            }
            // Unlike ClearObjectPool, this also zeroes countAll, which includes trees still handed
            // out.
            countAll = 0;
            freeCache.Clear();
        }
        #endregion

        #region ObjectPool
        public int countInactive
        {
            get
            {
                // Counts pooled trees across all names, not trees currently in use.
                var result = 0;
                foreach (var actions in freeCache)
                {
                    var actionPool = actions.Value;
                    result += actionPool.Count;
                }
                return result;
            }
        }

        public int countAll
        {
            get;
            private set;
        }

        public void ClearObjectPool()
        {
            foreach (var actions in freeCache)
            {
                foreach (var action in actions.Value)
                {
                    action.Recycle();
                }
            }
            freeCache.Clear();
        }
        #endregion ObjectPool

        //////////////////////////////////////////////////////////////////////////
        float m_TickTimePassed = 0;
        public void OnStart()
        {
        }
        /// <summary>
        /// The counter adds one per call and c_TickTime is 1, so the sweep runs on every call.
        /// Because of the break, at most one expired stack is emptied per call; the emptied stack
        /// object stays in freeCache with its old timestamp.
        /// </summary>
        public void OnUpdate()
        {
            m_TickTimePassed ++;
            if (m_TickTimePassed < c_TickTime) return;
            m_TickTimePassed = 0;

            foreach (var actions in freeCache)
            {
                var actionPool = actions.Value;
                if (actionPool.Count == 0) continue;
                if(UnityEngine.Time.unscaledTime - actionPool.lastReferenceTime > c_ReferenceTimeOut)
                {
                    foreach (var action in actionPool)
                    {
                        action.Recycle();
                    }
                    actionPool.Clear();
                    break;
                }
            }
        }
        public void OnLateUpdate()
        {
        }
        public void OnFixedUpdate()
        {
        }
        public void OnDestroy()
        {
        }
        public void OnApplicationQuit()
        {
            // Clearing is skipped unless the application controller reports the "quit" state, and
            // countAll is left as it is.
            if (ApplicationSystem.ApplicationStateController.quitState != "quit") return;

            ClearObjectPool();
        }
    }
}
