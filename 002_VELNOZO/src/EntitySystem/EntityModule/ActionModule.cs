/*
 * Gives an entity a set of ActionRunners and ticks them every update. A main runner is allocated
 * in the constructor, and runtime runners are created lazily by GetRuntimeActionRunner. Each new
 * runtime runner goes into its own list and into the update list that OnUpdate walks. Recycling or
 * destroying the module calls OnDestroy on every runner in the update list, the main runner
 * included.
 */
using ActionSystem;
using System.Collections.Generic;

namespace EntitySystem.EntityModule
{
    public class ActionModule : IEntityModule, IUpdateEvent, IOnDestroyEvent
    {
        private const int MaxRuntimeActionManagerCount = 3;
        protected IEntity m_IEntity;
        protected ActionRunner m_MainActionRunner;
        protected List<ActionRunner> m_RuntimeActionRunner;
        protected List<ActionRunner> m_UpdatingActionRunner;

        public ActionModule(IEntity owner)
        {
            m_IEntity = owner;
            m_UpdatingActionRunner = new List<ActionRunner>();
            m_MainActionRunner = ActionRunner.Alloc(owner);
            m_UpdatingActionRunner.Add(m_MainActionRunner);
        }

        public ActionRunner MainActionRunner => m_MainActionRunner;

        #region PlainOldCSharpObject
        public int executionOrder => 500;
        public void OnUpdate()
        {
            for (int i = 0; i < m_UpdatingActionRunner.Count; i++)
                m_UpdatingActionRunner[i].OnUpdate();
        }
        public EntityModuleType typeID => EntityModuleType.ActionModule;
        private void OnRecycle_Impl()
        {
            for (int i = 0; i < m_UpdatingActionRunner.Count; ++i)
                m_UpdatingActionRunner[i].OnDestroy();
        }
        public void OnRecycle()
        {
            OnRecycle_Impl();
        }
        public void OnDestroy()
        {
            OnRecycle_Impl();
        }
        public void OnReset()
        {

        }
        public void DisableRuntimeActionRunner()
        {
            // Only runtime runners are disabled; the main runner keeps running.
            if (m_RuntimeActionRunner == null)
                return;
            for (int i = 0; i < m_RuntimeActionRunner.Count; i++)
                m_RuntimeActionRunner[i].Disable(false);
        }
        public ActionRunner GetRuntimeActionRunner(int tag = 0)
        {
            ActionRunner r = null;
            if (m_RuntimeActionRunner == null)
            {
                m_RuntimeActionRunner = new List<ActionRunner>();
                r = ActionRunner.Alloc(m_IEntity);
                m_RuntimeActionRunner.Add(r);
                m_UpdatingActionRunner.Add(r);
            }
            else
            {
                // The check allows growth while the count is at most 3, so up to 4 runtime runners
                // exist. Calls 1 to 4 each allocate a new runner, even if an existing one is idle.
                if (m_RuntimeActionRunner.Count <= MaxRuntimeActionManagerCount)
                {
                    r = ActionRunner.Alloc(m_IEntity);
                    m_RuntimeActionRunner.Add(r);
                    m_UpdatingActionRunner.Add(r);
                }
                else
                {
                    ActionRunner t = null;
                    float time = float.MaxValue;
                    // Once the list is full, the first runner that is not Running is reused as is.
                    // If all are running, the one with the smallest enableTime is disabled and
                    // handed out.
                    for (int i = 0; i < m_RuntimeActionRunner.Count; i++)
                    {
                        r = m_RuntimeActionRunner[i];
                        if (r.CurrentTaskStatus != ActionStatus.Running)
                            return r;
                        if (r.enableTime < time)
                        {
                            time = r.enableTime;
                            t = r;
                        }
                    }
                    t.Disable(false);
                    r = t;
                }
            }
            return r;
        }
        #endregion
    }
}
