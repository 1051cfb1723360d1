/*
 * A singleton that maps clock IDs to the ClockController components on its own object, plus any
 * clocks added through AddClock. It routes TimeController activations to the matching clock. On
 * activation the controller joins the clock's m_TimeController collection, and UpdateClock runs at
 * once if the clock is enabled; on deactivation it is removed. A controller whose ID matches no
 * clock is ignored.
 */
using System.Collections.Generic;
using Common;
using CustomShaders;

namespace ActorSystem
{
    public class TimeKeeper : SharedSingletonBehaviour<TimeKeeper>
    {
        private Dictionary<string, ClockController> m_ClockLookup = new Dictionary<string, ClockController>();

        ClockController[] m_Clocks;

        protected override void Awake()
        {
            base.Awake();
            m_Clocks = GetComponents<ClockController>();

            foreach (var item in m_Clocks)
            {
                // Dictionary.Add throws when two clocks share an ID, here and in AddClock.
                m_ClockLookup.Add(item.clockID, item);
            }
        }

        public void AddClock(ClockController clock)
        {
            m_ClockLookup.Add(clock.clockID, clock);
        }

        private void OnTimeControllActive_Impl(TimeController time, bool flag)
        {
            ClockController clock;
            if (m_ClockLookup.TryGetValue(time.clockID, out clock))
            {
                if (flag)
                {
                    clock.m_TimeController.Add(time);

                    if (clock.enabled)
                    {
                        clock.UpdateClock();
                    }
                }
                else
                {
                    clock.m_TimeController.Remove(time);
                }
            }
        }

        public static void OnTimeControllActive(TimeController time, bool flag)
        {
            Instance.OnTimeControllActive_Impl(time, flag);
        }

        public static bool TryGetClock(string name, out ClockController clock)
        {
            return Instance.m_ClockLookup.TryGetValue(name, out clock);
        }
    }
}
