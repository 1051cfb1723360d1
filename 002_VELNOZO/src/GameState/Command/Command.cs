/*
 * Base for pooled entity commands. Update runs OnStart once on the first call after creation,
 * Reset or Restart, and then returns OnUpdate's state on every call. Subclasses supply behavior
 * through the virtual hooks. The shared action runner is either polled by OnBehaviorUpdate or
 * disabled and dropped by OnStop. End and stop are reported to the bound entity by command type,
 * and Despawn returns the instance to the pool keyed by that same type.
 */
using UnityEngine;
using ActionSystem;
using ConfigData;
using EntitySystem;
using Pools;

namespace GameState.Command
{
    public class Command : IRecyclable
    {
        protected const int cWalkAnimationID = 1;
        protected const int cIdleAnimationID = 0;
        protected const float cMinAnimtorSpeed = 0.01f;
        protected const float cMaxAnimtorSpeed = 2f;
        public int guid;
        protected IEntity m_IEntity = null;
        protected eCommandState m_CommandState = eCommandState.eNone;
        protected bool m_IsStarted = false;

        protected ActionRunner m_ActionRunner = null;

        protected int m_Priority;

        protected eCommandType m_Type = eCommandType.eNone;

        protected bool m_IsReadyForNextCommand = false; //如果自身这个命令执行完毕可以开始下一个命令则为true
        public virtual int CommandLayer { get { return 0; } }
        public bool IsReadyForNextCommand { get { return m_IsReadyForNextCommand; } }

        public virtual bool IsChannelCommand { get { return false; } }

        protected float m_NextTick;
        protected const float TICK_INTERVAL = 0.05f;
        public virtual eCommandTag CommandTag
        {
            get { return eCommandTag.eNone; }
        }

        public eCommandState CommandState { get { return m_CommandState; } }

        public eCommandType CommandType { get { return m_Type; } }

        public Command()
        {
        }

        public virtual bool CanWalk
        {
            get { return false; }
        }

        /// <summary>
        /// Clears only the started flag, so the next Update calls OnStart again without touching
        /// state, entity or runner.
        /// </summary>
        public void Restart()
        {
            m_IsStarted = false;
        }

        public virtual eCommandState Update()
        {
            if (m_IsStarted == false)
            {
                m_IsStarted = true;
                OnStart();
            }

            return OnUpdate();
        }

        /// <summary>
        /// Accumulates frame time until it exceeds interval, then zeroes it and returns true. Reset
        /// sets the accumulator to float.MaxValue, so the first call after Reset fires at once.
        /// With interval 0.05 and 0.02 s frames, later true results come on every fourth call (0.06
        /// &gt; 0.05).
        /// </summary>
        public bool NextTick(float interval)
        {
            if (m_NextTick > interval)
            {
                m_NextTick = 0f;
                return true;
            }
            else
            {
                m_NextTick += Time.deltaTime;
                return false;
            }
        }

        /// <summary>
        /// Returns the instance to an unstarted state for reuse. Priority, guid and m_Type are
        /// kept; Despawn needs m_Type as its pool key.
        /// </summary>
        public virtual void Reset()
        {
            m_IsReadyForNextCommand = false;
            m_IsStarted = false;
            m_IEntity = null;
            m_ActionRunner = null;
            m_CommandState = eCommandState.eNone;
            m_NextTick = float.MaxValue;
        }

        public virtual void OnAwake()
        {
        }
        virtual protected void OnStart()
        {
        }

        public virtual void StartBehavior()
        {
        }

        public virtual void OnEnd()
        {
            // Needs a bound entity. Reset nulls it, so OnEnd and OnStop belong between Init and
            // Despawn.
            m_IEntity.OnCommandEnd(m_Type);
        }

        public virtual bool OnStop(Command nextCommand)
        {
            // The runner is disabled and released before the entity hears of the stop. This base
            // version always returns true.
            DOStopActionManager();

            m_IEntity.OnCommandStop(m_Type);

            return true;
        }

        protected void DOStopActionManager()
        {
            if (m_ActionRunner != null)
            {
                m_ActionRunner.Disable(false);
                m_ActionRunner = null;
            }
        }

        public virtual void OnComplete()
        {
        }

        virtual protected eCommandState OnUpdate()
        {
            return CommandState;
        }

        /// <summary>
        /// A missing runner counts as success. Failure and Success both mark the command ready for
        /// the next one. Running keeps it going, and any other status maps to eNone without setting
        /// readiness.
        /// </summary>
        virtual protected eCommandState OnBehaviorUpdate()
        {
            if (m_ActionRunner == null)
            {
                return eCommandState.eSuccess;
            }

            switch (m_ActionRunner.CurrentTaskStatus)
            {
                case ActionStatus.Running:
                    m_CommandState = eCommandState.eRunning;
                    break;
                case ActionStatus.Failure:
                    m_CommandState = eCommandState.eFail;
                    m_IsReadyForNextCommand = true;
                    break;
                case ActionStatus.Success:
                    m_CommandState = eCommandState.eSuccess;
                    m_IsReadyForNextCommand = true;
                    break;
                default:
                    m_CommandState = eCommandState.eNone;
                    break;
            }
            return m_CommandState;
        }

        public virtual bool OnCommandEvent(eCommandEvent eventType, int paramID)
        {
            return true;
        }

        public virtual int GetPriority()
        {
            return m_Priority;
        }

        public virtual void OnDrawGizmosSelected()
        {
        }

        //回收到对象池中
        public virtual void Despawn()
        {
            CommandPool.Despawn(m_Type, this);
        }

        public virtual bool SendMessage(eCommandMessage message, eCommandType type, int id, int param)
        {
            return true;
        }

        public virtual void OnRemoveBuff(int buffID)
        {
        }

        /// <summary>
        /// Entry point for the pool's recycle callback; it just performs Reset.
        /// </summary>
        public void OnRecycle()
        {
            Reset();
        }
    }//Command
}//namespace
