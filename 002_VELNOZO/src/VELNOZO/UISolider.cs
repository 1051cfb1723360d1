/*
 * Holds the fade state of one Spine SkeletonGraphic and is advanced by an owner that calls Update
 * with the frame's delta time. FadeIn or FadeOut records the current color and a start delay.
 * Update waits out the delay, ramps alpha over a time scaled to how much alpha is left to change,
 * then snaps to the end value. DoFade jumps straight to that end value. A finished fade-out also
 * deactivates the GameObject.
 */
using UnityEngine;
using Spine.Unity;

namespace VELNOZO
{
    public class UISolider
    {
        public SkeletonGraphic skeletonGraphic;
        public int State;
        public float Time;
        public float FadeTime = 0.3f;
        public float DelayTime; //和上个怪物的下个时间差
        private float m_FadeTime = 0.3f; // 由于渐变色，时间不是固定的 用这个时间表示
        public Color color;
        protected int fadeMode; // 0 fadeIn 1 fadeOut
        public void SetActive(bool active)
        {
            skeletonGraphic.gameObject.SetActive(active);
        }

        /// <summary>
        /// Returns true while a fade is waiting or running, and false once it is done or when none
        /// is active.
        /// </summary>
        public bool Update(float deltaTime)
        {
            if (!m_IsFade)
                return false;
            Time += deltaTime;
            // Nothing changes until the delay has passed; the time after it drives the ramp.
            if (Time > DelayTime)
            {
                float alpha = Time - DelayTime;//偏移时间戳。
                if (alpha > 0)
                {
                    if (fadeMode == 0) // fadeIn
                    {
                        if (alpha < m_FadeTime)
                        {
                            // From alpha 0 with FadeTime 0.3, m_FadeTime is 0.3, so alpha is 0.5
                            // at 0.15 s past the delay. When alpha was already 1, m_FadeTime is 0
                            // and the first step past the delay completes the fade.
                            color.a = alpha / m_FadeTime;
                            skeletonGraphic.color = color;
                        }
                        else
                        {
                            color.a = 1;
                            skeletonGraphic.color = color;
                            m_IsFade = false;
                            return false;
                        }
                    }
                    else // fadeOut
                    {
                        if (alpha < m_FadeTime)
                        {
                            color.a = 1 - alpha / m_FadeTime;
                            skeletonGraphic.color = color;
                        }
                        else
                        {
                            color.a = 0;
                            skeletonGraphic.color = color;
                            skeletonGraphic.gameObject.SetActive(false);
                            m_IsFade = false;
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        public void FadeIn(float delayTime)
        {
            m_IsFade = true;
            fadeMode = 0;
            color = skeletonGraphic.color;
            Time = 0;
            // Fade time scales with the alpha still to gain: with FadeTime 0.3 and alpha 0.5,
            // m_FadeTime is 0.15.
            m_FadeTime = (1 - color.a) * FadeTime;
            if (!skeletonGraphic.gameObject.activeSelf)
                skeletonGraphic.gameObject.SetActive(true);
            DelayTime = delayTime;
        }

        public void FadeOut(float delayTime)
        {
            m_IsFade = true;
            fadeMode = 1;
            Time = 0;
            color = skeletonGraphic.color;
            // Fade-out time scales with the current alpha: from 0.6 with FadeTime 0.3 it takes
            // 0.18 s. Unlike FadeIn, this doesn't activate the object.
            m_FadeTime = color.a * FadeTime;
            DelayTime = delayTime;
        }
        
        /// <summary>
        /// Finishes an active fade at once and does nothing when no fade is running.
        /// </summary>
        public void DoFade()
        {
            if (m_IsFade)
            {
                if (fadeMode == 0)
                {
                    color.a = 1;
                    skeletonGraphic.color = color;
                }
                else
                {
                    color.a = 0;
                    skeletonGraphic.color = color;
                    skeletonGraphic.gameObject.SetActive(false);
                }
                m_IsFade = false;
            }
        }
        protected bool m_IsFade = false;


    }
}
