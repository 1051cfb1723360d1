/*
 * Drives a pooled effect's enter and leave animations through an Animator. Waking cancels any
 * pending sleep timer, clears the bLeave parameter and restarts the enter state. Sleeping sets
 * bLeave so the Animator can play its exit, and only after SleepDelay seconds does it hand the
 * object to the base disposal in DOSleepSelf. The static hashes are shared by every instance and
 * stay 0 until InitHash runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace EffectSystem
{
    public class ParticleSystemAnimatorController : ParticleSystemController
    {
        /// <summary>
        /// Handle of the pending delayed sleep; null when no delayed sleep is running.
        /// </summary>
        protected Coroutine DelaySleepCoroutine = null;

        protected const string s_LeaveHashName = "bLeave";
        protected const string s_EnterStateHashName = "enter";

        [HideInInspector]
        public static int s_LeaveHash = 0;
        [HideInInspector]
        public static int s_EnterStateHash = 0;
        protected static bool initHash = false;
        /// <summary>
        /// Computes both parameter hashes once per process; later calls return at once.
        /// </summary>
        public static void InitHash()
        {
            if (initHash) return;
            initHash = true;
            s_LeaveHash = Animator.StringToHash(s_LeaveHashName);
            s_EnterStateHash = Animator.StringToHash(s_EnterStateHashName);    
        }
        public override void DOWakeup(bool isRespawn = false)
        {
            // Stopping the old timer keeps an effect that is woken during its leave animation from
            // being put away by the earlier sleep.
            if (DelaySleepCoroutine != null)
            {
                StopCoroutine(DelaySleepCoroutine);
                DelaySleepCoroutine = null;
            }
            m_Animator.SetBool(s_LeaveHash, false);
            m_Animator.Play(s_EnterStateHash,0);
        }

        void SleepEffect(ParticleSystemController p)
        {
            p.gameObject.SetActive(false);
        }

        protected override void Awake()
        {
            base.Awake();
            // Reads the Animator on this same GameObject, which is separate from the public
            // animator field of the base class.
            m_Animator = GetComponent<Animator>();
        }

        protected override void DOSleep()
        {
            if (DelaySleepCoroutine != null)
                StopCoroutine(DelaySleepCoroutine);
            // The timer starts before bLeave is set, so the exit animation plays while the delay
            // counts down.
            DelaySleepCoroutine = StartCoroutine(DoDelaySleep(SleepDelay));
            m_Animator.SetBool(s_LeaveHash, true);
        }
        IEnumerator DoDelaySleep(float t)
        {            
            yield return Yielders.GetWaitForSeconds(t);
            DelaySleepCoroutine = null;
            DOSleepSelf();
        }
        protected Animator m_Animator = null;
    }
}
