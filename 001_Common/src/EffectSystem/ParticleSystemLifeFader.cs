/*
 * Adds fading to the delayed-sleep controller. Going to sleep turns off emission and looping on
 * the StopEmission systems and fades the listed renderers' alpha along FadeOutAnimationCurve.
 * Waking turns them back on and fades in along FadeInAnimationCurve. Alpha is set through one
 * shared MaterialPropertyBlock under AlphaKey. Only one fade coroutine runs at a time, and
 * starting a new fade stops the previous one. The sleep delay is stretched to the fade-out curve's
 * last key time so sleeping does not cut the fade short.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace EffectSystem
{
    public class ParticleSystemLifeFader : ParticleSystemLoopController
    {
        [SerializeField]
        public AnimationCurve FadeInAnimationCurve;

        [SerializeField]
        public AnimationCurve FadeOutAnimationCurve;

        [SerializeField]
        protected List<ParticleSystem> StopEmission = new List<ParticleSystem>();

        [SerializeField]
        protected List<ParticleSystem> m_FadeParticleSystems = new List<ParticleSystem>();
        protected List<ParticleSystemRenderer> m_ParticleSystemRenderers;
        protected MaterialPropertyBlock m_MPB;

        protected Coroutine m_FadeCoroutine;

        /// <summary>
        /// Name of the shader float that receives alpha; the faded renderers' materials must use
        /// it.
        /// </summary>
        public string AlphaKey = "_Alpha";

        /// <summary>
        /// Rebuilds StopEmission from this object's ParticleSystems, or from those in its children
        /// when this object has none. Only looping systems are kept.
        /// </summary>
        public void AutoFetchFadeout()
        {
            StopEmission = new List<ParticleSystem>();
            ParticleSystem[] childParticles = gameObject.GetComponents<ParticleSystem>();
            if (childParticles == null || childParticles.Length == 0)
            {
                childParticles = gameObject.GetComponentsInChildren<ParticleSystem>();
            }
            for (int i = 0; i < childParticles.Length; ++i)
            {
                ParticleSystem ps = childParticles[i];
                if (ps.main.loop)
                {
                    StopEmission.Add(ps);
                }
            }
        }

        /// <summary>
        /// Alpha starts at 0, so faded renderers stay invisible until a fade-in runs. Systems
        /// without a ParticleSystemRenderer are skipped. If no fade systems are listed, no block or
        /// renderer list is created, and the fades are never started because they check the same
        /// count.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
            if (m_FadeParticleSystems.Count > 0)
            {
                m_MPB = new MaterialPropertyBlock();
                m_MPB.SetFloat(AlphaKey, 0);
                m_ParticleSystemRenderers = new List<ParticleSystemRenderer>();
                for (int i = 0; i < m_FadeParticleSystems.Count; i++)
                {
                    ParticleSystemRenderer tmps = m_FadeParticleSystems[i].GetComponent<ParticleSystemRenderer>();
                    if (tmps != null)
                    {
                        m_ParticleSystemRenderers.Add(tmps);
                        tmps.SetPropertyBlock(m_MPB);
                    }
                }

            }

        }

        /// <summary>
        /// Example: a fade-out whose last key is at 0.8 with SleepDelay 0.5 raises the delay to
        /// 0.8. base.DOSleep kills the coroutines, including any fade, so Pause must come after it
        /// for its fade-out to survive.
        /// </summary>
        protected override void DOSleep()
        {
            if (FadeOutAnimationCurve != null && FadeOutAnimationCurve.length > 0)
            {
                float t = FadeOutAnimationCurve[FadeOutAnimationCurve.length - 1].time;
                SleepDelay = Mathf.Max(SleepDelay, t);
            }

            base.DOSleep();
            Pause();
        }

        /// <summary>
        /// Turning off emission and looping lets particles already alive finish their lifetime.
        /// Null entries are skipped.
        /// </summary>
        public override void Pause()
        {
            for (int i = 0; i < StopEmission.Count; ++i)
            {
                ParticleSystem ps = StopEmission[i];
                if (ps != null)
                {
                    ParticleSystem.EmissionModule mod = ps.emission;
                    mod.enabled = false;
                    ParticleSystem.MainModule main = ps.main;
                    main.loop = false;
                }
            }

            // Comparing the int count with 0.0f means the same as Count > 0.
            if (m_FadeParticleSystems.Count > 0.0f)
            {
                if (m_FadeCoroutine != null)
                {
                    StopCoroutine(m_FadeCoroutine);
                    m_FadeCoroutine = null;
                }
                m_FadeCoroutine = StartCoroutine(DoFadeOut());
            }
        }

        /// <summary>
        /// Play(true) also restarts child systems.
        /// </summary>
        public override void Resume()
        {
            for (int i = 0; i < StopEmission.Count; ++i)
            {
                ParticleSystem ps = StopEmission[i];
                if (ps != null)
                {
                    ParticleSystem.EmissionModule mod = ps.emission;
                    mod.enabled = true;
                    ParticleSystem.MainModule main = ps.main;
                    main.loop = true;
                    ps.Play(true);
                }
            }
            if (m_FadeParticleSystems.Count > 0.0f)
            {
                if (m_FadeCoroutine != null)
                {
                    StopCoroutine(m_FadeCoroutine);
                    m_FadeCoroutine = null;
                }
                m_FadeCoroutine = StartCoroutine(DoFadeIn());
            }
        }

        /// <summary>
        /// The base call kills any running fade through the KillAllCoroutines override before
        /// Resume starts the fade-in.
        /// </summary>
        public override void DOWakeup(bool flag)
        {
            base.DOWakeup(flag);
            Resume();
        }

        /// <summary>
        /// Stops the fade coroutine as well as the delayed-sleep one.
        /// </summary>
        protected override void KillAllCoroutines()
        {
            if (m_FadeCoroutine != null)
            {
                StopCoroutine(m_FadeCoroutine);
                m_FadeCoroutine = null;
            }
            base.KillAllCoroutines();
        }

        /// <summary>
        /// Writes one value into the shared block and assigns that block to every faded renderer.
        /// </summary>
        private void UpdateAlpha(float alpha)
        {
            if (m_ParticleSystemRenderers.Count > 0)
            {
                m_MPB.SetFloat(AlphaKey, alpha);
                for (int i = 0; i < m_ParticleSystemRenderers.Count; ++i)
                {
                    m_ParticleSystemRenderers[i].SetPropertyBlock(m_MPB);
                }
            }
        }

        /// <summary>
        /// Time is clamped to the last key so the final alpha equals the curve's end value.
        /// Example: maxTime 0.5 with 0.2 s frames evaluates at 0.2 and 0.4, then 0.6 is clamped to
        /// 0.5 and the loop stops. With no curve keys, alpha is left unchanged.
        /// </summary>
        private IEnumerator DoFadeOut()
        {
            if (FadeOutAnimationCurve != null && FadeOutAnimationCurve.length > 0)
            {
                float time = 0;
                float maxTime = FadeOutAnimationCurve[FadeOutAnimationCurve.length - 1].time;
                while (true)
                {
                    time += Time.deltaTime;
                    if (time > maxTime)
                    {
                        time = maxTime;
                        UpdateAlpha(FadeOutAnimationCurve.Evaluate(time));
                        break;
                    }
                    else
                    {
                        UpdateAlpha(FadeOutAnimationCurve.Evaluate(time));
                    }
                    yield return null;
                }
            }
            // Clears the handle so the next Pause or Resume sees that no fade is running.
            m_FadeCoroutine = null;
            yield return null;
        }

        /// <summary>
        /// Same timing and clamping as DoFadeOut, following the fade-in curve.
        /// </summary>
        private IEnumerator DoFadeIn()
        {
            if (FadeInAnimationCurve != null && FadeInAnimationCurve.length > 0)
            {
                float time = 0;
                float maxTime = FadeInAnimationCurve[FadeInAnimationCurve.length - 1].time;
                while (true)
                {
                    time += Time.deltaTime;
                    if (time > maxTime)
                    {
                        time = maxTime;
                        UpdateAlpha(FadeInAnimationCurve.Evaluate(time));
                        break;
                    }
                    else
                    {
                        UpdateAlpha(FadeInAnimationCurve.Evaluate(time));
                    }
                    yield return null;
                }
            }
            m_FadeCoroutine = null;
            yield return null;
        }

    }
}
