/*
 * Delays sleep by SleepDelay seconds with a coroutine before calling DOSleepSelf. An inactive or
 * disabled behaviour sleeps immediately instead, because Unity cannot start coroutines on it.
 * Waking cancels any pending delayed sleep.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace EffectSystem
{
    public class ParticleSystemLoopController : ParticleSystemLifeController
    {
        protected Coroutine DelaySleepCoroutine;


        [HideInInspector]
        protected override void DOSleep()
        {
            // Coroutines cannot start while the behaviour is inactive, so it sleeps at once.
            if (!isActiveAndEnabled)
            {
                DOSleepSelf();
                return;
            }
            KillAllCoroutines();
            DelaySleepCoroutine = StartCoroutine(DoDelaySleep(SleepDelay));
        }

        public override void DOWakeup(bool isRespawn)
        {
            if (!gameObject.activeSelf)
            {
                Debug.LogWarning("DoWakeup should be called when activeSelf == true");
                return;
            }
            base.DOWakeup(isRespawn);
            // Cancels after the base wakeup so a sleep still pending does not fire on a woken
            // effect.
            KillAllCoroutines();
        }

        protected override void DOSleepSelf()
        {
            base.DOSleepSelf();
        }

        protected virtual void KillAllCoroutines()
        {
            if (DelaySleepCoroutine != null)
            {
                StopCoroutine(DelaySleepCoroutine);
                DelaySleepCoroutine = null;
            }
        }

        private IEnumerator DoDelaySleep(float t)
        {
            yield return Yielders.GetWaitForSeconds(t);
            // The handle is cleared before sleeping so KillAllCoroutines does not stop an already
            // finished coroutine.
            DelaySleepCoroutine = null;
            DOSleepSelf();
        }
    }
}
