/*
 * Drives one action tree for an owner entity. A runner takes its tree and data source by name from
 * ActionGroupPool; Enable wakes the root, OnUpdate ticks it until it returns Success or Failure,
 * and Disable or Pause stop it. IsEnabled gates ticking, while m_CurrentTaskStatus records
 * progress. Shared variables are looked up in the runner's own table first and then in the
 * source's defaults. Recycling or destroying a runner frees its tree back to ActionGroupPool.
 */
using System.Collections.Generic;
using UnityEngine;
using Pools;
using EntitySystem;
using Common;

namespace ActionSystem
{
	public class ActionRunner : IRecyclableObject, IRecyclable
	{
        protected Action m_RootAction;
        protected ActionManager m_ActionManager;
        protected ActionDataSource m_ActionSource;
        protected IEntity m_Creature;
        /// <summary>
        /// Stays Running while paused; only success, failure or Disable moves it off Running.
        /// </summary>
        protected ActionStatus m_CurrentTaskStatus = ActionStatus.Inactive;
        public string name;

        public bool IsEnabled = false;
        /// <summary>
        /// Incremented once for each Enable call that actually starts the root.
        /// </summary>
        public int RunCount = 0;
        public float enableTime { get; protected set; }
        public ActionStatus CurrentTaskStatus
        {
            get
            {
                return m_CurrentTaskStatus;
            }
        }
        public Action RootAction
        {
            get { return m_RootAction; }
        }
        public ActionDataSource ActionSource
        {
            get { return m_ActionSource; }
        }

        #region 构造相关
        ~ActionRunner()
        {
        }
		public static ActionRunner Alloc()
		{
			return ObjectRecyclablePool<ActionRunner>.Get();
		}
        public static ActionRunner Alloc(IEntity owner)
        {
            var runner = ObjectRecyclablePool<ActionRunner>.Get();
            runner.SetOwner(owner);
            return runner;
        }
		public static void Recycle(ActionRunner runner)
		{
			ObjectRecyclablePool<ActionRunner>.Recycle(runner);
		}
		/// <summary>
		/// Frees the tree to ActionGroupPool and clears owner, manager, source and status, so the
		/// pooled runner carries none of them into its next use.
		/// </summary>
		public virtual void OnRecycle()
        {
            if (m_RootAction != null)
            {
                Singleton<ActionGroupPool>.Instance().Free(m_RootAction);
                m_RootAction = null;
            }
            m_ActionManager = null;
            m_Creature = null;
            m_ActionSource = null;
            IsEnabled = false;
            m_CurrentTaskStatus = ActionStatus.Inactive;
        }
		#endregion

        public void SetOwner(IEntity owener)
        {
            m_Creature = owener;
        }

        public void OnDestroy()
        {
            IsEnabled = false;
            // Clears the shared values as well as freeing the tree.
            m_SharedVariables.Clear();
            if (m_RootAction != null)
            {
                Singleton<ActionGroupPool>.Instance().Free(m_RootAction);
                m_RootAction = null;
            }
        }
        //--------------------------------------------------------------------------
        #region RootAction
        public void SetRootAction(string name)
        {
            // Values set for the previous root are dropped even when the same name keeps the
            // current tree.
            m_SharedVariables.Clear();
            if (m_RootAction != null)
            {
                // The same name keeps the existing tree without rebuilding it or fetching the
                // source again.
                if (m_RootAction.name == name) return;

                Singleton<ActionGroupPool>.Instance().Free(m_RootAction);
                m_RootAction = null;
            }

            var pool = Singleton<ActionGroupPool>.Instance();
            m_RootAction = pool.Get(name);
            m_ActionSource = pool.GetActionDataSource(name);
        }
        //--------------------------------------------------------------------------
        #endregion

        #region SharedVariable

        /// <summary>
        /// The shared variables.
        /// </summary>
        internal Dictionary<int, object> m_SharedVariables = new Dictionary<int, object>();
        //--------------------------------------------------------------------------

        /// <summary>
        /// Sets the shared variable.
        /// </summary>
        /// <param name="key">Key.</param>
        /// <param name="val">Value.</param>
        public void SetSharedVariable(int key, object val)
        {
            m_SharedVariables[key] = val;
        }
        public T GetSharedVariable<T>(int key)
        {
            object val;
            // This is an unboxing cast, so the stored value's type must match T exactly; a float
            // stored under the key and read as double throws InvalidCastException.
            if (m_SharedVariables.TryGetValue(key, out val)) return (T)val;
            if(m_ActionSource.TryGetSharedVariable(key, out val))
            {
                // The default is copied into the runner's table on first read, so later reads no
                // longer consult the source.
                m_SharedVariables.Add(key, val);
                return (T)val;
            }

            // A key absent from both tables gives default(T), such as 0 for int or null for a
            // reference type.
            return default(T);
        }
        //--------------------------------------------------------------------------
        #endregion

        #region runner enable/ update/ disable
        protected bool EnableAction_Impl()
        {
            // Stops an already enabled root from being woken twice; Enable relies on the false
            // return to skip DOAwake.
            if (IsEnabled) return false;
            IsEnabled = true;
            m_CurrentTaskStatus = ActionStatus.Running;
            RunCount++;

            return true;
        }
        public virtual void Enable()
        {
            if (!EnableAction_Impl()) return;
            enableTime = Time.unscaledTime;
            m_RootAction.DOAwake(this, m_Creature);
        }
        public void Disable(bool isPause)
        {
            // Only a running root gets the completion callback, so disabling an idle or finished
            // runner does not fire it again.
            if (m_CurrentTaskStatus == ActionStatus.Running)
            {
                OnActionRunnerComplete();
            }
            m_CurrentTaskStatus = ActionStatus.Inactive;
            IsEnabled = false;
        }
        public virtual void OnActionRunnerComplete()
        {
            Action.OnActionComplete(m_RootAction);
        }
        /// <summary>
        /// 动作系统执行暂停
        /// </summary>
        public void Pause()
        {
            // Pausing keeps the status at Running, which is what Resume checks before it restarts
            // ticking.
            if (m_CurrentTaskStatus == ActionStatus.Running)
                IsEnabled = false;
        }
        /// <summary>
        /// 动作系统执行继续
        /// </summary>
        public void Resume()
        {
            if (IsEnabled == false && m_CurrentTaskStatus == ActionStatus.Running)
                IsEnabled = true;
        }
        public virtual ActionStatus OnUpdate()
        {
            // A paused or disabled runner reports Inactive without touching its stored status.
            if (!IsEnabled) return ActionStatus.Inactive;
            // A missing root becomes Failure and is returned by the next check without a tick.
            if (m_RootAction == null) m_CurrentTaskStatus = ActionStatus.Failure;

            if (m_CurrentTaskStatus != ActionStatus.Running) return m_CurrentTaskStatus;

            m_CurrentTaskStatus = m_RootAction.DOUpdate();
            // Both end states run the same sequence: stop ticking, end the root, then fire the
            // completion hook. Running needs no handling here.
            switch (m_CurrentTaskStatus)
            {
                case ActionStatus.Failure:
                    IsEnabled = false;
                    Action.OnActionEnd(m_RootAction);
                    OnActionRunnerComplete();
                    break;
                case ActionStatus.Success:
                    IsEnabled = false;
                    Action.OnActionEnd(m_RootAction);
                    OnActionRunnerComplete();
                    break;
            }

            return m_CurrentTaskStatus;
        }
        #endregion

        /// <summary>
        /// 修改为类内部实现的eval函数，但为了读取xnode编辑的图，需保留datasource action之间的转换，一般情况下保留
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public bool Eval(IEntity input)
        {
            m_Creature = input;
            // Disabling first keeps EnableAction_Impl from rejecting the restart; a root still
            // running from an earlier call is completed before it is woken again.
            Disable(false);
            Enable();
            // Allows at most fifteen ticks. A root that succeeds on its third tick returns true
            // after three calls, a Failure returns false as soon as it occurs, and a root still
            // Running after fifteen ticks logs an error and returns false.
            for (int i = 0; i < 15; ++i)
            {
                OnUpdate();
                if (m_CurrentTaskStatus != ActionStatus.Running) return m_CurrentTaskStatus == ActionStatus.Success;
            }
            UnityEngine.Debug.LogError("action end");
            return false;
        }

        public void GetActionView(List<ActionView> view)
        {
            if (m_RootAction is null) return;
            m_RootAction.GetActionView(view, 0);
        }

        public void Run(int behaviorID)
        {
            // Enables only when setup for the behavior id succeeds.
            if (Singleton<ActionSystemConfig>.Instance().SetupCommon(this, behaviorID))
            {
                Enable();
            }
        }
    }
}
