/*
 * Base class for transition runners, kept in one static pool shared by every config. Get reuses
 * the first pooled runner whose transitionType matches, or else asks the config to create one,
 * then calls OnCreate. OnInitialize runs once between recycles, on the first OnAwake or OnEnable.
 * Recycle clears that flag, calls OnRecycle and puts the runner back in the pool.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace UIMotion
{
    public abstract class UITransitionRunner
    {
        public TransitionType transitionType { get; set; }
        public UITransitionConfig config { get; set; }
        public float duration { get; set; }


        /// <summary>
        /// A component whose own mode is Wait restarts its elapsed time when OnUpdate returns Wait.
        /// </summary>
        public enum UpdateMode
        {
            Continue,
            Wait,
        }

        public UITransitionRunner(TransitionType type)
        {
            this.transitionType = type;
        }

        public abstract void OnCreate(UITransitionConfig config);
        public abstract UpdateMode OnUpdate(UITransitionMonoBehaviour monoBehaviour, float time);
        public abstract void OnDisable(UITransitionMonoBehaviour monoBehaviour);
        public abstract void OnRecycle(UITransitionMonoBehaviour monoBehaviour);
        public abstract void OnInitialize(UITransitionMonoBehaviour monoBehaviour);

        bool m_Intialized;
        void TryInitialize(UITransitionMonoBehaviour monoBehaviour)
        {
            if (m_Intialized == false)
            {
                m_Intialized = true;
                OnInitialize(monoBehaviour);
            }
        }
        public virtual void OnAwake(UITransitionMonoBehaviour monoBehaviour)
        {
            TryInitialize(monoBehaviour);
        }

        public virtual void OnEnable(UITransitionMonoBehaviour monoBehaviour)
        {
            TryInitialize(monoBehaviour);
        }

        public void Recycle(UITransitionMonoBehaviour monoBehaviour)
        {
            m_Intialized = false;
            OnRecycle(monoBehaviour);
            // Here this is typed as the runner, so overload resolution picks the static Recycle,
            // which adds the runner to the pool rather than recursing.
            Recycle(this);
        }

        static List<UITransitionRunner> pool = new List<UITransitionRunner>();

        public static UITransitionRunner Get(UITransitionConfig config)
        {
            var runner = Get_Impl(config);
            runner.OnCreate(config);
            return runner;
        }

        public static UITransitionRunner Get_Impl(UITransitionConfig config)
        {
            if (pool.Count != 0)
            {
                for (int i = 0; i < pool.Count; i++)
                {
                    if (pool[i].transitionType == config.transitionType)
                    {
                        var r = pool[i];
                        // Removing the entry means one component holds the runner at a time until
                        // it is recycled.
                        pool.RemoveAt(i);
                        return r;
                    }
                }
            }
            else
            {
                return config.CreateRunner();
            }

            return config.CreateRunner();
        }

        static void Recycle(UITransitionRunner runner)
        {
            pool.Add(runner);
        }
    }
}
