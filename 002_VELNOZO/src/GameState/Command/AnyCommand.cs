/*
 * A pooled, general-purpose command that runs a behavior by configuring the entity's main action
 * runner. Create takes one from the pool, and Init binds the entity, behavior id, priority and an
 * optional skill id. OnAwake then fetches the runner that StartBehavior configures on the first
 * Update. If setup succeeds, the start callback fires and the runner is enabled; if it fails, the
 * state is marked failed. Each update either defers to a caller-supplied callback or polls the
 * runner status.
 */
using UnityEngine;
using Common;
using ActionSystem;
using ConfigData;
using EntitySystem;

namespace GameState.Command
{
    public class AnyCommand : Command
    {
        public delegate bool UpdateCallback(Command cmd);

        public delegate void OnStartCallback(AnyCommand cmd, ActionRunner actionManager);
        public OnStartCallback onStartCallback { get; set; }

        protected System.Action mOnCompleteCallback = null;
        protected System.Action mOnEndCallback = null;

        protected UpdateCallback mUpdateCallback = null;

        protected eCommandTag mCommandTag = eCommandTag.eNone;

        protected int mBehaviorID = 0;
        protected int mExtraID = 0;

        public void SetCommandTag(eCommandTag tag)
        {
            mCommandTag = tag;
        }

        public override eCommandTag CommandTag
        {
            get { return mCommandTag; }
        }

        public AnyCommand()
        {
            m_Type = eCommandType.eAnyCommand;
        }

        /// <summary>
        /// Takes an instance from the shared command pool rather than constructing one, so the
        /// caller still has to call Init before use.
        /// </summary>
        public static AnyCommand Create()
        {
            return CommandPool.Spawn<AnyCommand>(eCommandType.eAnyCommand);
        }

        public void Init(IEntity cc, int id, int p, int skid = 0)
        {
            m_IEntity = cc;
            mBehaviorID = id;
            m_Priority = p;
            mExtraID = skid;
        }
        //外部模块给command注册callback
        public void SetCompleteCallback(System.Action cb)
        {
            mOnCompleteCallback = cb;
        }

        //外部模块给command注册callback
        public void SetEndCallback(System.Action cb)
        {
            mOnEndCallback = cb;
        }

        public void SetUpdateCallback(UpdateCallback cb)
        {
            mUpdateCallback = cb;
        }

        public override void Reset()
        {
            mOnCompleteCallback = null;
            mUpdateCallback = null;
            mOnEndCallback = null;
            onStartCallback = null;
            // Callbacks are dropped before the base reset so a pooled instance does not carry a
            // previous caller's callbacks into its next use. The command tag is not reset here,
            // and the ids are overwritten by the next Init.
            base.Reset();

        }

        public override void OnAwake()
        {
            m_ActionRunner = m_IEntity.MainActionRunner;
        }

        override protected void OnStart()
        {
            StartBehavior();
        }

        public override void StartBehavior()
        {
            ActionSystemConfig actionManager = Singleton<ActionSystemConfig>.Instance();
            // A positive extra id selects skill setup, using it together with the behavior id.
            // Zero (the Init default) or a negative value selects common setup with the behavior
            // id alone.
            bool hasSkill = mExtraID > 0;               

            bool setupSuccess;
            if (hasSkill)
            {
                setupSuccess = actionManager.SetupSkill(m_ActionRunner, mExtraID, mBehaviorID);
            }
            else
            {
                setupSuccess = actionManager.SetupCommon(m_ActionRunner, mBehaviorID);
            }

            if (setupSuccess)
            {
                if (onStartCallback != null)
                {
                    // The start callback runs after setup but before Enable, so it sees the
                    // configured runner before it starts.
                    onStartCallback(this, m_ActionRunner);
                }
                m_ActionRunner.Enable();
            }
            else
            {
                m_CommandState = eCommandState.eFail;
            }
        }

        /// <summary>
        /// With an update callback, a true return ends the command as a success and false keeps it
        /// running. The runner status is not polled in that case.
        /// </summary>
        override protected eCommandState OnUpdate()
        {
            if (mUpdateCallback != null)
            {
                if (mUpdateCallback(this))
                {
                    return eCommandState.eSuccess;
                }
                return eCommandState.eRunning;
            }
            return OnBehaviorUpdate();
        }

        public override void OnEnd()
        {
            base.OnEnd();

            if (mOnEndCallback != null)
            {
                mOnEndCallback();
                // Cleared after firing so the end callback runs at most once per registration,
                // even if OnEnd is reached again.
                mOnEndCallback = null;
            }
        }

        public override void OnComplete()
        {
            // The complete callback fires before the base completion. Unlike the end callback it
            // is not cleared here, only by Reset.
            if(mOnCompleteCallback != null)
            {
                mOnCompleteCallback();
            }
            base.OnComplete();
        }
    }
}
