/*
 * Runs a VELNOZOProgressbarBase animation from m_start to m_end over m_duration and re-raises its
 * finish through this controller's own OnAnimateFinish. The button variant also invokes a button's
 * onClick when the animation finishes. With m_autostart set, the animation starts once per
 * activation.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace VELNOZO
{
	public class VELNOZOButtonProgressbarController : VELNOZOProgressbarController
	{
		public Button m_button_target;
		public bool m_button_click_goes_first = false;

		protected override void Awake()
		{
			// Adding the click listener before base.Awake adds the relay listener puts the click
			// ahead of OnAnimateFinish subscribers when the bar finishes; otherwise the click
			// follows them.
			if(m_button_click_goes_first)
				m_target.OnAnimateFinish.AddListener(OnButtonClick);
			base.Awake();
			if(!m_button_click_goes_first)
				m_target.OnAnimateFinish.AddListener(OnButtonClick);
		}

		protected void OnButtonClick()
		{
			m_button_target.onClick.Invoke();
		}
	}

	public class VELNOZOProgressbarController : MonoBehaviour
	{
		public int m_start;
		public int m_end;
		public float m_duration;
		public bool m_autostart;

		public VELNOZOProgressbarBase.VELNOZOProgressbarEndEvent OnAnimateFinish;

		public VELNOZOProgressbarBase m_target;

		protected virtual void Awake()
		{
			m_target.OnAnimateFinish.AddListener(DOAnimateFinish);

            if (m_autostart && !m_hasautostart)
            {
                m_hasautostart = true;
                StartProgress();
            }
        }

        /// <summary>
        /// Whichever of Awake or OnEnable starts the animation first sets this, so one activation
        /// starts it once; OnDisable clears it so re-enabling starts it again.
        /// </summary>
        private bool m_hasautostart = false;
        protected void OnEnable()
        {
            if (m_autostart && !m_hasautostart)
            {
                m_hasautostart = true;
                StartProgress();
            }
        }

        protected void OnDisable()
        {
            m_hasautostart = false;
        }

        public void StartProgress()
		{
			m_target.AnimateDuation(m_start, m_end, m_duration);
		}

		protected virtual void DOAnimateFinish()
		{
			if(OnAnimateFinish != null)
				OnAnimateFinish.Invoke();
		}
	}

}
