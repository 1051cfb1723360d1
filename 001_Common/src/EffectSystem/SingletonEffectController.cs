/*
 * Same four-state sleep lifecycle as RefHolderParticle, but driven by the pool callbacks OnRespawn
 * and OnDespawn. When asleep it hides instead of deactivating: renderers are switched off,
 * animators are culled completely and particle systems are stopped. Hide stores the components it
 * changed, and Show restores those same arrays. A Show before any Hide therefore only wakes the
 * controller. The component is enabled only while the delayed-sleep countdown runs.
 */
using UnityEngine;
using EM_Motion;

namespace EffectSystem
{
    [HideInInspector]
    public class SingletonEffectController : EM_MotionBehaviour
    {
        protected enum eEffectState
        {
            eAwaken = 0,
            eWaitingSleep = 1,
            eGoingtoSleep = 2,
            eSleeping = 3,
        }
        protected eEffectState mIsAwaken;
        protected float DelayGotoSleepTime;
        protected float DelayGotoSleepTimePassed;
        protected ParticleSystemController mParticle;
        private Animator[] animators;
        private Renderer[] renderers;
        private ParticleSystem[] particleSys;

        protected void Awake()
        {
            mParticle = gameObject.GetComponent<ParticleSystemController>();

            if (mParticle)
            {
                // The only sleep handler, so the object is hidden after the controller sleeps and
                // is never destroyed.
                mParticle.SleepHandler = DoInactiveAfterSleep;
            }


            enabled = false;
        }

        /// <summary>
        /// force refresh the target and wakeup
        /// </summary>
        public void ForceWakeup()
        {
            // Shows the effect whatever the current state.
            enabled = false;
            mIsAwaken = eEffectState.eAwaken;
            Show();
        }

        /// <summary>
        /// From waiting it only cancels the countdown. From going to sleep or sleeping it shows the
        /// effect again; the sleeping case also activates the object first.
        /// </summary>
        private void Wakeup()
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
                    Show();
                    break;
                case eEffectState.eSleeping:
                    enabled = false;
                    gameObject.SetActive(true);
                    Show();
                    break;
            }
            mIsAwaken = eEffectState.eAwaken;
        }

        /// <summary>
        /// Acts only when awake; mParticle must exist, because it is called without a check.
        /// </summary>
        private void Sleep()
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
        /// Starts the countdown read by Update; calls made in any state other than awake are
        /// ignored.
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

        /// <summary>
        /// Runs only while enabled, which is the waiting-to-sleep state.
        /// </summary>
        protected void Update()
        {
            DelayGotoSleepTimePassed += Time.deltaTime;

            if (DelayGotoSleepTimePassed > DelayGotoSleepTime)
            {
                enabled = false;
                mIsAwaken = eEffectState.eGoingtoSleep;
                mParticle.Sleep();
            }

        }

        /// <summary>
        /// Marked sleeping before hiding, so the next Wakeup takes the sleeping path.
        /// </summary>
        private void DoInactiveAfterSleep(ParticleSystemController which)
        {
            mIsAwaken = eEffectState.eSleeping;
            Hide();
        }

        /// <summary>
        /// Fetches the components again on every call, so ones added since the last Hide are
        /// included. CullCompletely together with disabled renderers stops the animators, and
        /// Stop(true) also stops child systems.
        /// </summary>
        public void Hide()
        {
            renderers = gameObject.GetComponentsInChildren<Renderer>();
            if (renderers != null)
            {
                for (int i = 0; i < renderers.Length; i++)
                {

                    renderers[i].enabled = false;
                }
            }
            animators = gameObject.GetComponentsInChildren<Animator>();
            if (animators != null)
            {
                for (int i = 0; i < animators.Length; i++)
                {
                    animators[i].cullingMode = AnimatorCullingMode.CullCompletely;
                }
            }
            particleSys = gameObject.GetComponentsInChildren<ParticleSystem>();
            if (particleSys != null)
            {
                for (int i = 0; i < particleSys.Length; i++)
                {
                    particleSys[i].Stop(true);
                }
            }
        }
        /// <summary>
        /// Wakes the controller, then re-enables the renderers and systems cached by the last Hide.
        /// Each animator replays its current layer-0 state from normalized time 0, and Update(0)
        /// applies that first pose at once instead of on the next frame.
        /// </summary>
        public void Show()
        {
            mParticle.Wakeup(false);
            if (renderers != null)
            {
                for (int i = 0; i < renderers.Length; i++)
                {

                    renderers[i].enabled = true;
                }
            }
            if (particleSys != null)
            {
                for (int i = 0; i < particleSys.Length; i++)
                {
                    particleSys[i].Play(true);
                }
            }
            if (animators != null)
            {
                for (int i = 0; i < animators.Length; i++)
                {
                    animators[i].cullingMode = AnimatorCullingMode.AlwaysAnimate;

                    var stateInfo = animators[i].GetCurrentAnimatorStateInfo(0);
                    animators[i].Play(stateInfo.shortNameHash, 0, 0);
                    animators[i].Update(0);
                }
            }
        }

        /// <summary>
        /// Pool respawn wakes the effect, and pool despawn starts its sleep.
        /// </summary>
        public override void OnRespawn()
        {
            Wakeup();
        }

        public override void OnDespawn()
        {
            Sleep();
        }
    }
}
