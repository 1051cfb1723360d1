/*
 * Runs a single fade over m_Duration seconds: Play(0) fades out, and any other flag fades in,
 * first showing the renderers when m_ChangeRenderer is set. LateUpdate advances time and passes
 * the fraction to the base UpdateRender until time runs out. It then disables itself, hiding the
 * renderers at the end of a fade out when m_ChangeRenderer is set.
 */
using UnityEngine;

namespace GameState.Effect
{
    public class EffectModifierFade : EffectModifierFadeBase
    {
        public float m_Duration;
        public bool m_IsFadeOut = false;
        public bool m_ChangeRenderer = false;

        public override void Stop()
        {
            if (!enabled)
                return;
            enabled = false;
        }

        public override void Play(int flag)
        {
            // Play is ignored while a fade is running, so it cannot restart one midway.
            if (enabled)
                return;

            enabled = true;

            if (flag == 0)
            {
                m_IsFadeOut = true;
                m_TimePassed = 0;
            }
            else
            {
                m_IsFadeOut = false;
                if (m_ChangeRenderer)
                {
                    OnRenderersShow();
                }

                m_TimePassed = 0;
            }
        }

        private void LateUpdate()
        {
            m_TimePassed += Time.deltaTime;
            if (m_TimePassed > m_Duration)
            {
                enabled = false;
                if (m_IsFadeOut && m_ChangeRenderer)
                {
                    OnRenderersHide();
                }
            }
            else
            {
                if (m_IsFadeOut)
                {
                    // Example: m_Duration 2 with 0.5 s passed in a fade out gives 1 − 0.25 = 0.75.
                    UpdateRender(1 - m_TimePassed / m_Duration);
                }
                else
                {
                    UpdateRender(m_TimePassed / m_Duration);
                }
            }
        }
    }
}
