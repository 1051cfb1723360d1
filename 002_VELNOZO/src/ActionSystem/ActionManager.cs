/*
 * A MonoBehaviour that owns one ActionRunner for the entity on its GameObject and ticks it from
 * Update. The component starts disabled after Awake, so Update runs only between EnableAction and
 * DisableAction. SetRootAction and GetFreeActionRunner first stop a running runner, or create one,
 * before handing it out. OnDestroy returns the runner to its pool.
 */
using UnityEngine;
using EntitySystem;
using Common;

namespace ActionSystem
{
    public class ActionManager : MonoBehaviour
    {
        protected ActionRunner m_CurrentActionRunner;
        public float EnableTime;

        public string id;

        public int CommandTag; // 内外协议过程传入int储存tag

        public ActionStatus CurrentActionStatus
        {
            get
            {
                // A missing runner reads as Inactive instead of throwing.
                if (m_CurrentActionRunner == null) return ActionStatus.Inactive;
                return m_CurrentActionRunner.CurrentTaskStatus;
            }
        }

        public ActionRunner CurrentActionRunner
        {
            get { return m_CurrentActionRunner; }
        }

        protected void InitActionRunner()
        {
            // Uses the IEntity component on the same GameObject, if there is one, as the runner's
            // owner.
            m_CurrentActionRunner = ActionRunner.Alloc(GetComponent<IEntity>());
        }
        protected virtual void Awake()
        {
            Initialize();
        }
        public void Initialize()
        {
            InitActionRunner();
            // Keeps Update from ticking until EnableAction runs.
            enabled = false;
        }
        void OnDestroy()
        {
            ActionRunner.Recycle(m_CurrentActionRunner);
        }
        void InitializeOrCleanupActionRunner()
        {
            if (m_CurrentActionRunner != null)
                m_CurrentActionRunner.Disable(false);
            else
                InitActionRunner();
        }

        public ActionRunner GetFreeActionRunner()
        {
            InitializeOrCleanupActionRunner();
            return m_CurrentActionRunner;
        }

        public virtual ActionRunner SetRootAction(string name)
        {
            InitializeOrCleanupActionRunner();
            m_CurrentActionRunner.SetRootAction(name);
            return m_CurrentActionRunner;
        }
        public void EnableAction(bool restart = true)
        {
            if (m_CurrentActionRunner != null)
            {
                EnableTime = Time.unscaledTime;
                // Turning the component on lets Unity call Update, which ticks the runner each
                // frame.
                enabled = true;
                m_CurrentActionRunner.Enable();
            }
        }
        public void DisableAction(bool isPause)
        {
            enabled = false;
            // Both pausing and stopping clear enabled, so Update stops ticking either way; the
            // flag only changes what the runner itself does.
            m_CurrentActionRunner.Disable(isPause);
        }
        public void SetSharedVariable(int key, Vector3 val)
        {
            m_CurrentActionRunner.SetSharedVariable(key, val);
        }
        public void SetSharedVariable(int key, object val)
        {
            m_CurrentActionRunner.SetSharedVariable(key, val);
        }

        protected virtual void Update()
        {
            m_CurrentActionRunner.OnUpdate();
        }

        public static ActionDataSource GetActionDataSource(string name)
        {
            return Common.Singleton<ActionGroupPool>.Instance().GetActionDataSource(name);
        }

        /// <summary>
        /// 动作系统暂停接口
        /// </summary>
        public void Pause()
        {
            if (m_CurrentActionRunner != null) m_CurrentActionRunner.Pause();
        }
        public void Resume()
        {
            if (m_CurrentActionRunner != null) m_CurrentActionRunner.Resume();
        }

        public void Run(int behaviorID)
        {
            // The action starts only when the config singleton reports that setup for this
            // behavior id succeeded.
            if (Common.Singleton<ActionSystemConfig>.Instance().SetupCommon(this, behaviorID))
            {
                EnableAction();
            }
        }
    }
}
