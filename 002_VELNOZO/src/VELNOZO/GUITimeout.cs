/*
 * Accumulates frame time in Update and invokes m_onTimeout each time m_time_inteval seconds pass,
 * stopping after m_count_max invocations. StartTimeout resets the counters, and with m_autostart
 * set a start happens once per activation. The button variant subscribes a button's onClick to the
 * event before the base Awake can start it.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace VELNOZO
{
	public class VELNOZOButtonTimeoutController : VELNOZOTimeoutController
	{
		public Button m_target;

		protected override void Awake()
		{
			if(m_onTimeout == null)
				m_onTimeout = new OnTimeout();
			m_onTimeout.AddListener(OnButtonClick);
			base.Awake();
		}

		private void OnButtonClick()
		{
			m_target.onClick.Invoke();
		}
	}

	public class VELNOZOTimeoutController : MonoBehaviour
	{
		[System.Serializable]
		public class OnTimeout : UnityEvent
		{

		}

		public bool m_autostart;
		protected float m_time_pass;
		public float m_time_inteval;
		public int m_count_max;
		protected int m_count;

		public OnTimeout m_onTimeout;

		protected bool m_finished;

		protected virtual void Awake()
		{
            if (m_autostart && !m_hasautostart)
            {
                m_hasautostart = true;
                StartTimeout();
            }
        }

        protected bool m_hasautostart = false;
        protected void OnEnable()
        {
            if (m_autostart && !m_hasautostart)
            {
                m_hasautostart = true;
                StartTimeout();
            }
        }

        protected void OnDisable()
        {
            m_hasautostart = false;
        }

        protected void Update()
		{
			if(m_finished)
				return;

			m_time_pass += Time.deltaTime;
			if(m_time_pass >= m_time_inteval)
			{
				m_time_pass = 0;
				// Example: interval 1 and max 3 fire near 1, 2 and 3 seconds and then stop, while
				// a max of 0 or less is never matched, so firing never stops. The reset above
				// drops any time beyond the interval.
				if(++m_count == m_count_max)
				{
					m_finished = true;
				}
				m_onTimeout.Invoke();
			}
		}

		public void StartTimeout()
		{
			m_finished = false;
			m_time_pass = 0;
			m_count = 0;
		}

	}

}
//end namespace VELNOZO
