/*
 * Keeps a four-state lifecycle for a ParticleSystemController: awake, waiting to sleep, going to
 * sleep, and sleeping. DelayGotoSleep enables this component so Update can count down, and when
 * time runs out it asks the controller to sleep. The controller's sleep handler, picked once in
 * Awake from DestroyAfterSleep, then either destroys the object or deactivates it and marks it
 * sleeping. The component is enabled only while the countdown runs.
 */
using UnityEngine;

namespace EffectSystem
{
    [HideInInspector]
    public class RefHolderParticle : Common.RefHolder
    {
        protected enum eEffectState
        {
            eAwaken = 0,
            eWaitingSleep = 1,
            eGoingtoSleep = 2,
            eSleeping = 3,
        }
        private ParticleSystemController mParticle;
        public bool DestroyAfterSleep;
        /// <summary>
        /// Defaults to eAwaken (0).
        /// </summary>
        protected eEffectState mIsAwaken;
        protected float DelayGotoSleepTime;
        protected float DelayGotoSleepTimePassed;

        protected override void Awake()
        {
            base.Awake();
            mParticle = gameObject.GetComponent<ParticleSystemController>();

            if (mParticle)
            {
                // Read only in Awake, so changing DestroyAfterSleep later does not change the
                // handler.
                if (DestroyAfterSleep)
                {
                    mParticle.SleepHandler = DoDestroyAfterSleep;
                }
                else
                {
                    mParticle.SleepHandler = DoInactiveAfterSleep;
                }
            }

            // Disabled so Update does not count down until DelayGotoSleep turns it on.
            enabled = false;
        }

        /// <summary>
        /// force refresh the target and wakeup
        /// </summary>
        public void ForceWakeup()
        {
            // Turning the object off and on again runs its components' OnDisable and OnEnable.
            enabled = false;
            mIsAwaken = eEffectState.eAwaken;
            gameObject.SetActive(false);
            gameObject.SetActive(true);
        }

        /// <summary>
        /// From waiting it only cancels the countdown. From going to sleep it tells the controller
        /// to wake. From sleeping it reactivates the object before waking the controller.
        /// </summary>
        public void Wakeup()
        {
            switch (mIsAwaken)
            {
                case eEffectState.eAwaken:
                    return;
                case eEffectState.eWaitingSleep:
                    enabled = false;
                    break;
                case eEffectState.eGoingtoSleep:
                    enabled = false;
                    mParticle.Wakeup(false);
                    break;
                case eEffectState.eSleeping:
                    enabled = false;
                    gameObject.SetActive(true);
                    mParticle.Wakeup(false);
                    break;
            }
            mIsAwaken = eEffectState.eAwaken;
        }

        /// <summary>
        /// Acts only when awake, so repeated calls are ignored; mParticle must exist.
        /// </summary>
        public void Sleep()
        {
            switch (mIsAwaken)
            {
                case eEffectState.eWaitingSleep:
                case eEffectState.eGoingtoSleep:
                case eEffectState.eSleeping:
                    return;
            }
            mIsAwaken = eEffectState.eGoingtoSleep;
            mParticle.Sleep();
            enabled = false;
        }

        /// <summary>
        /// The delay is in seconds of scaled Time.deltaTime. Calls made in any state other than
        /// awake are ignored.
        /// </summary>
        public void DelayGotoSleep(float delay)
        {
            switch (mIsAwaken)
            {
                case eEffectState.eWaitingSleep:
                case eEffectState.eGoingtoSleep:
                case eEffectState.eSleeping:
                    return;
            }

            mIsAwaken = eEffectState.eWaitingSleep;

            DelayGotoSleepTimePassed = 0.0f;
            DelayGotoSleepTime = delay;
            enabled = true;
        }

        protected void Update()
        {
            DelayGotoSleepTimePassed += Time.deltaTime;
            // Strictly greater: with delay 2, sleep starts on the first frame where the total
            // passes 2.
            if (DelayGotoSleepTimePassed > DelayGotoSleepTime)
            {
                enabled = false;
                mIsAwaken = eEffectState.eGoingtoSleep;
                mParticle.Sleep();
            }

        }

        private void DoDestroyAfterSleep(ParticleSystemController which)
        {
            Object.Destroy(gameObject);
        }

        private void DoInactiveAfterSleep(ParticleSystemController which)
        {
            // Marked sleeping before deactivation, so Wakeup later takes the reactivation path.
            mIsAwaken = eEffectState.eSleeping;
            gameObject.SetActive(false);
        }
    }
}
