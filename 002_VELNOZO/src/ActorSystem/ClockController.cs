/*
 * Holds a clock ID and a list of TimeControllers and pushes one time scale to each of them.
 * Setting timeScale triggers UpdateClock only when the value actually changes, and UpdateClock
 * calls Apply on each controller in list order.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ActorSystem
{
    public class ClockController : MonoBehaviour
    {
        public string                       clockID;
        public List<TimeController>         m_TimeController = new List<TimeController>();

        private float                       m_TimeScale = 1f;
        /// <summary>
        /// Values within Mathf.Approximately of the current scale are ignored. For example, setting
        /// 1.0000001 while at 1 triggers no Apply calls.
        /// </summary>
        public float timeScale
        {
            get { return m_TimeScale; }
            set
            {
                if (Mathf.Approximately(m_TimeScale, value))
                {
                    return;
                }

                m_TimeScale = value;

                UpdateClock();
            }
        }

        /// <summary>
        /// Callable directly to reapply the current scale, for example after controllers are added
        /// to the list.
        /// </summary>
        public void UpdateClock()
        {
            for (int i = 0; i < m_TimeController.Count; ++i)
            {
                TimeController controller = m_TimeController[i];
                controller.Apply(m_TimeScale);
            }
        }
    }
}
