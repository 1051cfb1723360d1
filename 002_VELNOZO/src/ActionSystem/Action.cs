/*
 * Base class for pooled, single-step actions that an ActionRunner drives one tick at a time.
 * DOAwake binds an action to its runner and entity and resets it, and ReadActionData supplies the
 * per-slot variable mapping. DOUpdate then calls OnStart once and OnUpdate until a non-Running
 * status comes back, after which that status is cached. Subclasses read and write their inputs
 * through numbered slots that resolve either to the runner's shared variables or to a private
 * dictionary. Recycle and ResetAndRecycle hand the instance back to ActionPool.
 */
using EntitySystem;
using Common;
using System.Collections.Generic;
using System;
using UnityEngine;
using MessageSystem;

namespace ActionSystem
{
    public abstract class Action
    {
        public static int sActionCount = 0;//free时会减少
        public static int sActiveActionCount = 0;
        //要求每个action 用一个guid标识，但是考虑到unity序列号后，method address会发生变换，所以自己生成了用来标识action的guid值
        public static int sGUID = 0;
        [HideInInspector]
        public int guid = 0;
        /// <summary>
        /// Set by the first DOUpdate and cleared only by DOAwake, so an action must be awakened
        /// again before OnStart can run a second time.
        /// </summary>
        internal bool m_HasActionStarted = false;

        /// <summary>
        /// Maps each local slot number to an index in the runner's shared variables; a negative
        /// entry means the slot lives in m_NonSharedVariables instead. This is null until
        /// ReadActionData runs, so slot access before then throws.
        /// </summary>
        protected List<int> m_SharedVariableIndex = null;
        protected Dictionary<int, object> m_NonSharedVariables = null;
        protected ActionRunner m_ActionRunner;
        protected IEntity m_IEntity;
        public ActionRunner CurrentActionRunner { get { return m_ActionRunner; } }
        [HideInInspector]
        public ActionStatus m_ActionStatus;
        [HideInInspector]
        public string name = "";

        protected abstract void OnStart();
        protected abstract ActionStatus OnUpdate();
        protected abstract void OnEnd();
        protected abstract void OnActionRunnerComplete();

        protected Action()
        {
            ++sActionCount;
            // Pre-increments the static counter, so the first action built gets 1, the next gets
            // 2, and so on.
            guid = sGUID = sGUID + 1;
        }
        ~Action()
        {
            --sActionCount;
        }

        public virtual ActionStatus DOUpdate()
        {
            // On the first tick OnStart and OnUpdate both run in the same call, so an action whose
            // OnUpdate returns Success finishes in a single tick.
            if (m_HasActionStarted == false)
            {
                m_HasActionStarted = true;
                OnActionStart(this);
            }
            else
            {
                // Once a terminal status is cached, later ticks return it without calling OnUpdate
                // again.
                if (m_ActionStatus != ActionStatus.Running)
                    return m_ActionStatus;
            }

            m_ActionStatus = OnUpdate();

            return m_ActionStatus;
        }

        //获取cell的type
        public virtual ActionType typeid => ActionType.eNone;

        protected virtual void OnAwake()
        {
        }

        public virtual void Recycle()
        {
            // Unlike ResetAndRecycle, this skips OnReset, so the entity and runner references stay
            // set on the pooled instance.
            Singleton<ActionPool>.Instance().Free(this);
        }

        /// <summary>
        /// Adds a child node; only parent actions keep children, so a leaf ignores it.
        /// </summary>
        public virtual void Append(Action action)
        {
        }

        public virtual void ReadActionData(ActionData data)
        {
            m_SharedVariableIndex = data.sharedVariables;
            m_NonSharedVariables = data.nonSharedVariables;
        }

        protected void SetSharedVariable(int index, object val)
        {
            // Example: with mapping [4, -1], slot 0 writes the runner's shared variable 4 and slot
            // 1 writes m_NonSharedVariables[1]. A mapped slot needs a runner, because
            // m_ActionRunner is used here without a null check.
            int mapIndex = m_SharedVariableIndex[index];
            if (mapIndex < 0)
            {
                m_NonSharedVariables[index] = val;
            }
            else
            {
                m_ActionRunner.SetSharedVariable(mapIndex, val);
            }
        }

        protected T GetSharedVariable<T>(int index)
        {
            int mapIndex = m_SharedVariableIndex[index];

            if (mapIndex < 0)
            {
                // A local slot with no stored value yields default(T), such as 0 for int or null
                // for GameObject.
                if (m_NonSharedVariables.TryGetValue(index, out var val))
                {
                    // The stored object is unboxed or cast to T, so a value stored as a different
                    // type, such as an int read as float, throws InvalidCastException.
                    return (T)val;
                }
                return default(T);
            }

            // A mapped slot read before DOAwake, or after OnReset, has no runner and yields
            // default(T) rather than throwing.
            if (m_ActionRunner != null)
            {
                return m_ActionRunner.GetSharedVariable<T>(mapIndex);
            }
            else
            {
                return default(T);
            }
        }

        public static void OnActionEnd(Action action)
        {
            action.OnEnd();
        }

        //it is not virtual function
        public static void OnActionStart(Action action)
        {
            action.OnStart();
        }

        public void DOAwake(ActionRunner parent, IEntity cc)
        {
            // Must precede the first DOUpdate: clearing the started flag and setting the status to
            // Inactive makes the next tick start the action afresh.
            m_HasActionStarted = false;

            m_ActionRunner = parent;
            m_IEntity = cc;

            m_ActionStatus = ActionStatus.Inactive;

            OnAwake();
        }

        public static void OnActionComplete(Action action)
        {
            if (null != action)
            {
                action.OnActionRunnerComplete();
            }
        }

        public virtual void OnReset()
        {
            m_IEntity = null;
            m_ActionRunner = null;
        }


        //just for debug
        public virtual void OnDrawGizmos()
        {
        }

        public virtual void ResetAndRecycle()
        {
            OnReset();
            Singleton<ActionPool>.Instance().Free(this);
        }
        //递归获取所有可视化cell,用于debug
        public virtual void GetActionView(List<ActionView> view, int indentLevel)
        {
            view.Add(new ActionView { action = this, indentLevel = indentLevel });
        }

        protected GameObject GetDefaultGameObject(GameObject gameObject)
        {
            // Uses Unity's object truth test, so a destroyed GameObject also falls back to the
            // owning entity's object.
            if (gameObject)
                return gameObject;
            return m_IEntity.GetGameObject();
        }
    }
}
