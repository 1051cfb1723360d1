/*
 * Adds an arrow object to a looping particle effect. The arrow is shown on every wakeup and hidden
 * on sleep, either at once or after mDelayHideArrowTime seconds through a coroutine that
 * KillAllCoroutines also stops.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
namespace EffectSystem
{
    public class ParticleSystemArrowController : ParticleSystemLoopController
    {
        [SerializeField] public GameObject mArrow;
        [SerializeField] public float mDelayHideArrowTime;

        protected Coroutine DelayHideArrowCoroutine = null;

        [HideInInspector]
        protected override void DOSleep()
        {
            base.DOSleep();
            if (mArrow != null)
            {
                // A delay of 0 or less hides the arrow in the same call.
                if(mDelayHideArrowTime > 0)
                    DelayHideArrowCoroutine = StartCoroutine(DoDelayHideArrow(mDelayHideArrowTime));
                else
                    mArrow.SetActive(false);
            }
        }

        protected override void KillAllCoroutines()
        {
            base.KillAllCoroutines();
            // Stops a pending arrow hide along with the base class coroutines.
            if (DelayHideArrowCoroutine != null)
            {
                StopCoroutine(DelayHideArrowCoroutine);
                DelayHideArrowCoroutine = null;
            }
        }

        public override void DOWakeup(bool flag)
        {
            base.DOWakeup(flag);
            if (mArrow != null)
            {
                mArrow.SetActive(true);
            }
        }

        IEnumerator DoDelayHideArrow(float t)
        {
            yield return new WaitForSeconds(t);
            // The handle is cleared first so the field shows that no hide is pending.
            DelayHideArrowCoroutine = null;
            mArrow.SetActive(false);
        }
    }
}
