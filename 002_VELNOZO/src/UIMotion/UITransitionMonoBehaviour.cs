/*
 * Drives a pooled transition runner from Unity's lifecycle. Awake fetches a runner for the config
 * and settles the runtime duration and update timing. Enable and disable reset elapsed time, and
 * Update or LateUpdate, whichever the timing selects, feeds the runner progress. Setting
 * normalizedTime switches to manual mode and stops automatic advancing. Destroying the component
 * returns the runner to the shared pool.
 */
using UnityEngine;

namespace UIMotion
{
    public class UITransitionMonoBehaviour : MonoBehaviour
    {
        public UITransitionConfig config;
        public float duration = -1;
        public bool forceUpdateOnEnable;
        public UITransitionRunner.UpdateMode updateMode;
        public UpdateTiming updateTiming;             //store asset asset config
        public UpdateTiming runtimeUpdateTiming { get; set; }   //runtime use value
        public float runtimeDuration { get; set; }
        public bool manualMode { get; set; } = false;
        protected float m_TimePassed;

        float m_NormalizedTime;
        public bool isUpdated;
        UITransitionRunner m_Runner;
        /// <summary>
        /// The getter returns only the last value set here, not the automatic progress. The setter
        /// pushes the value to the runner at once.
        /// </summary>
        public float normalizedTime
        {
            get
            {
                return m_NormalizedTime;
            }
            set
            {
                m_NormalizedTime = value;
                manualMode = true;
                m_Runner.OnUpdate(this, m_NormalizedTime);
            }
        }

        bool m_HasStarted;

        /// <summary>
        /// Without a config, the runner stays null and every later callback returns early. With the
        /// default duration of -1 and a preferDuration of 0.5, runtimeDuration becomes 0.5.
        /// </summary>
        public void InitializeRunner()
        {
            if (!config)
            {
                return;
            }
            m_Runner = UITransitionRunner.Get(config);

            if (duration <= 0)
            {
                runtimeDuration = config.preferDuration;
            }
            else
            {
                runtimeDuration = duration;
            }
            m_Runner.duration = runtimeDuration;

            if (updateTiming == UpdateTiming.Default)
            {
                runtimeUpdateTiming = config.preferUpdateTiming;
            }
            else
            {
                runtimeUpdateTiming = updateTiming;
            }

            m_Runner.OnAwake(this);

            // The config can only turn forcing on, so a component value of true is kept whatever
            // the config says.
            if (config.forceUpdateOnEnable == ForceUpdateOnEnableMode.Yes)
            {
                forceUpdateOnEnable = true;
            }
        }

        void Awake()
        {
            InitializeRunner();
        }

        void OnEnable()
        {
            if (m_Runner == null)
            {
                return;
            }

            m_TimePassed = 0;
            m_Runner.duration = runtimeDuration;
            m_Runner.OnEnable(this);

            // Unity runs the first OnEnable before Start, so the first forced update at time 0
            // happens in Start. Later re-enables do it here.
            if (m_HasStarted && forceUpdateOnEnable)
            {
                m_Runner.OnUpdate(this, 0);
            }
        }

        void Start()
        {
            if (forceUpdateOnEnable && m_Runner != null)
            {
                m_Runner.OnUpdate(this, 0);
            }

            m_HasStarted = true;
        }

        void Update_Impl()
        {
            if (manualMode)
            {
                return;
            }

            if (m_Runner == null)
            {
                return;
            }

            isUpdated = true;

            m_TimePassed += Time.deltaTime;
            // Progress is not clamped. With runtimeDuration 0.5, after 0.75 seconds t is 1.5.
            var t = m_TimePassed / runtimeDuration;
            if (m_Runner.OnUpdate(this, t) == UITransitionRunner.UpdateMode.Wait)
            {
                // Restarting from 0 when the runner reports Wait and this component's mode is also
                // Wait makes the transition replay.
                if (updateMode == UITransitionRunner.UpdateMode.Wait)
                {
                    m_TimePassed = 0;
                }
            }
        }

        void Update()
        {
            // Only the callback matching runtimeUpdateTiming advances, and any other value
            // advances in neither.
            if (runtimeUpdateTiming == UpdateTiming.Update)
            {
                Update_Impl();
            }
        }

        void LateUpdate()
        {
            if (runtimeUpdateTiming == UpdateTiming.LateUpdate)
            {
                Update_Impl();
            }
        }

        void OnDisable()
        {
            if (m_Runner == null)
            {
                return;
            }
            m_TimePassed = 0;
            m_Runner.OnDisable(this);
        }

        void OnDestroy()
        {
            if (m_Runner == null)
            {
                return;
            }
            // Clearing the reference after recycling stops this component from driving a runner
            // that may be handed to another component.
            m_Runner.Recycle(this);
            m_Runner = null;
        }
    }
}
