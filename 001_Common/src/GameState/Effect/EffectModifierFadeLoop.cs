/*
 * Loops a fade for as long as it is enabled: SHOW, then DISAPPEAR, then HIDE with the renderers
 * off, then APPEAR, and back to SHOW, with each phase lasting its own time in seconds. Time resets
 * to zero on every phase change, so any overshoot in that frame is dropped.
 */
using UnityEngine;

namespace GameState.Effect
{
    public class EffectModifierFadeLoop : EffectModifierFadeBase
    {
        public float showTime;
        public float hideTime;
        public float appearTime;
        public float disappearTime;

        public FadeState fadeState = FadeState.NONE;

        protected override void Awake()
        {
            base.Awake();
            // Starting in SHOW means the first cycle begins fully shown, not with a fade in.
            fadeState = FadeState.SHOW;
        }

        public override void Stop()
        {
            if (!enabled)
                return;
            // Only disables; the phase and elapsed time are kept, so a later Play resumes from
            // them unless the loop was in HIDE.
            enabled = false;
        }

        public override void Play(int flag)
        {
            if (enabled)
                return;

            enabled = true;

            // Restarting from HIDE shows the renderers at full color at once instead of waiting
            // out hideTime.
            if (fadeState == FadeState.HIDE)
            {
                fadeState = FadeState.SHOW;
                m_TimePassed = 0;
                OnRenderersShow();
                UpdateRender(1f);
            }
        }


        private void UpdateRender()
        {
            // Example: disappearTime 2 with 0.5 s passed gives t = 1 − 0.25 = 0.75; in APPEAR the
            // fraction rises instead.
            float duration = fadeState == FadeState.DISAPPEAR ? disappearTime : appearTime;
            float t = m_TimePassed / duration;
            if (fadeState == FadeState.DISAPPEAR)
                t = 1 - t;
            UpdateRender(t);
        }

        private void LateUpdate()
        {
            m_TimePassed += Time.deltaTime;
            switch (fadeState)
            {
                case FadeState.APPEAR:
                {
                    if (m_TimePassed > appearTime)
                    {
                        fadeState = FadeState.SHOW;
                        m_TimePassed = 0;
                    }
                    else
                    {
                        UpdateRender();
                    }
                }
                    break;
                // SHOW and HIDE only wait; no colors are written in those phases.
                case FadeState.SHOW:
                {
                    if (m_TimePassed > showTime)
                    {
                        fadeState = FadeState.DISAPPEAR;
                        m_TimePassed = 0;
                    }
                }
                    break;
                case FadeState.DISAPPEAR:
                {
                    if (m_TimePassed > disappearTime)
                    {
                        fadeState = FadeState.HIDE;
                        m_TimePassed = 0;
                        OnRenderersHide();
                    }
                    else
                    {
                        UpdateRender();
                    }
                }
                    break;
                case FadeState.HIDE:
                {
                    if (m_TimePassed > hideTime)
                    {
                        fadeState = FadeState.APPEAR;
                        m_TimePassed = 0;
                        // Renderers come back on at the start of APPEAR, still holding the color
                        // last written near the end of DISAPPEAR.
                        OnRenderersShow();
                    }
                }
                    break;
            }
        }

        public enum FadeState
        {
            NONE,
            APPEAR,
            SHOW,
            DISAPPEAR,
            HIDE,
        }
    }
}
