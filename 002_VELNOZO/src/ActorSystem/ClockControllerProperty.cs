/*
 * Binds to the ClockController found through TimeKeeper by m_ClockID and writes m_TimeScale into
 * it every LateUpdate. When Awake finds no clock, the component disables itself, so Unity stops
 * calling LateUpdate.
 */
using UnityEngine;
namespace ActorSystem
{
    public class ClockControllerProperty : MonoBehaviour
    {
        public string                   m_ClockID;
        public float                    m_TimeScale = 1f;
        private ClockController         m_ClockController;

        private void Awake()
        {
            if (!TimeKeeper.TryGetClock(m_ClockID, out m_ClockController))
                this.enabled = false;

            TimeController property = GetComponent<TimeController>();
        }


        public void LateUpdate()
        {
            // An unchanged value is filtered by the clock's setter, so repeated frames cause no
            // Apply calls.
            m_ClockController.timeScale = m_TimeScale;
        }
    }
}
