using System.Collections.Generic;
using UnityEngine;

namespace ActorSystem
{
	public static class TimeControllerUtils
	{
		/// <summary>
		/// Adds a controller and caches children only the first time. Children added later are not
		/// picked up by this call.
		/// </summary>
		public static void SetTimeController(this GameObject gameObject, string clockID)
        {
            var timeController = gameObject.GetComponent<TimeController>();
            if (!timeController)
            {
                timeController = gameObject.AddComponent<TimeController>();
                timeController.CacheChildComponent();
            }

            timeController.clockID = clockID;
        }
	}

	public class TimeController : MonoBehaviour
	{
		public string m_ClockID;

		protected List<ITimeComponent> m_TimeComponent = new List<ITimeComponent>();
		/// <summary>
		/// Instance IDs stop the same Animator or ParticleSystem being wrapped twice when
		/// CacheChildComponent runs again.
		/// </summary>
		protected HashSet<int> m_CachedID = new HashSet<int>();

		protected Animator[] m_Animators;
		protected ParticleSystem[] m_ParticleSystems;

		protected float[] m_AnimatorDefaultSpeed;
		protected float[] m_ParticleSystemDefaultSpeed;

		protected bool m_Dirty;

        private bool m_HasRegistered;

		/// <summary>
		/// Changing the ID unregisters from the previous clock, when there was one, and registers
		/// with the new clock when it is non-empty.
		/// </summary>
		public string clockID
		{
			set
			{
                if(m_ClockID != value)
                {
                    if (!string.IsNullOrEmpty(m_ClockID))
                    {
                        UnRegister();
                    }

                    m_ClockID = value;
                    
                    if(!string.IsNullOrEmpty(value))
                    {
                        Register();
                    }
                }
			}
			get { return m_ClockID; }
		}

		public bool hasRegistered
		{
			get { return m_HasRegistered; }
		}

		public void CacheChildComponent()
		{
			foreach(var item in GetComponentsInChildren<Animator>())
			{
				int instanceID = item.GetInstanceID();
				if(!m_CachedID.Contains(instanceID))
				{
					m_CachedID.Add(instanceID);
					AnimatorTimeComponent timeComponent = new AnimatorTimeComponent();
					timeComponent.OnCreate(item);
					m_TimeComponent.Add(timeComponent);
				}
			}

			foreach(var item in GetComponentsInChildren<ParticleSystem>())
			{
				int instanceID = item.GetInstanceID();
				if (!m_CachedID.Contains(instanceID))
				{
					m_CachedID.Add(instanceID);
					ParticleSystemTimeComponent timeComponent = new ParticleSystemTimeComponent();
					timeComponent.OnCreate(item);
					m_TimeComponent.Add(timeComponent);
				}
			}
		}

		private void Awake()
		{
		}

		private void OnDestroy()
		{
			UnRegister();
		}

		/// <summary>
		/// Enabling registers and disabling unregisters.
		/// </summary>
		private void OnEnable()
		{
			Register();
		}

		private void OnDisable()
		{
			UnRegister();
		}

		/// <summary>
		/// Skipped when already registered or when the ID is empty, so there is never more than one
		/// registration per controller. Caches the children again, as UnRegister dropped them.
		/// </summary>
		public void Register()
        {
            if (m_HasRegistered || string.IsNullOrEmpty(m_ClockID))
                return;

            m_HasRegistered = true;
            CacheChildComponent();
            TimeKeeper.OnTimeControllActive(this, true);
        }

        /// <summary>
        /// Besides unregistering, this restores default speeds and drops every cached component.
        /// Later applies do nothing until CacheChildComponent runs again, as Register does.
        /// </summary>
        public void UnRegister()
        {
            if (!m_HasRegistered || string.IsNullOrEmpty(m_ClockID))
                return;

            m_HasRegistered = false;
            TimeKeeper.OnTimeControllActive(this, false);

            Finit();
        }

        void Finit()
        {
            Reset();
            m_TimeComponent.Clear();
            m_CachedID.Clear();
        }

		public void Apply(float timeScale)
		{
			foreach(var item in m_TimeComponent)
			{
				item.Apply(timeScale);
			}
		}

		public void Reset()
		{
			foreach (var item in m_TimeComponent)
			{
				item.Reset();
			}
		}
	}
}
