/*
 * Drives a stage object's animator state and fades a tint colour across all of its child renderers
 * through one shared MaterialPropertyBlock. FadeIn and FadeOut first call InitFade, which caches
 * the renderers and the block on the first call only. They then give the colour lerp new endpoints
 * and push the starting colour at once. After that, Update advances the lerp each frame and
 * re-applies the tint whenever the lerp's Update returns true. UpdateState relies on InitFade
 * having run, because it uses the cached block and renderer array.
 */
using UnityEngine;
using Common;
using CustomShaders;
using System;

namespace FightUnit
{
    public class FightStageObj : MonoBehaviour
    {
        /// <summary>
        /// A positive state re-enables the animator if needed, fires the "tBreak" trigger and sets
        /// "nState". Zero or a negative value disables the animator instead. With no animator
        /// assigned, both branches do nothing.
        /// </summary>
        public void SetAnimatorState(int nState)
        {
            if (nState > 0)
            {
                if (stateAnimator != null)
                {
                    if(!stateAnimator.enabled)
                    {
                        stateAnimator.enabled = true;
                    }
                    stateAnimator.SetTrigger("tBreak");
                    stateAnimator.SetInteger("nState", nState);
                }
            }
            else
            {
                if (stateAnimator != null)
                {
                    stateAnimator.enabled = false;
                }
            }
            
        }
        public Animator stateAnimator;

        /// <summary>
        /// Both ends start as white, and FadeIn or FadeOut replace them with a ramp on alpha only.
        /// </summary>
        private LerpDataEx<Color> m_TintColor = new LerpDataEx<Color>(Color.white, Color.white, Color.Lerp);
        private void Update()
        {
            if (m_TintColor.Update(Time.deltaTime))
            {
                UpdateState();
            }
        }
        /// <summary>
        /// The renderers are gathered only on the first call, so children added after the first
        /// fade are never tinted.
        /// </summary>
        protected void InitFade()
        {
            if (m_MaterialPropertyBlock == null)
            {
                m_MaterialPropertyBlock = new MaterialPropertyBlock();
                m_Renderers = GetComponentsInChildren<Renderer>();
            }
        }
        public void FadeIn(float duration)
        {
            InitFade();

            // The fade runs linearly from transparent white to opaque white. It restarts from
            // alpha 0 even if a previous fade was half done.
            m_TintColor.SetData(duration, new Color(1.0f, 1.0f, 1.0f, 0.0f), Color.white, DG.Tweening.Ease.Linear, 0.0f);
            UpdateState();
        }
        public void FadeOut(float duration, Action onFadeOut)
        {
            InitFade();

            // The fade-out starts from the current lerped colour, so interrupting a fade-in part
            // way continues from that alpha instead of jumping to opaque.
            Color curColor = m_TintColor.Value;
            m_TintColor.SetData(duration, curColor, new Color(1.0f, 1.0f, 1.0f, 0.0f), DG.Tweening.Ease.Linear, 0.0f, onFadeOut);
            UpdateState();
        }
        /// <summary>
        /// The same block is written to every renderer, so they all share one tint value.
        /// </summary>
        public void UpdateState()
        {
            m_MaterialPropertyBlock.SetColor(ShaderHelper.propID_Tint, m_TintColor.Value);
            foreach (var renderer in m_Renderers)
            {
                renderer.SetPropertyBlock(m_MaterialPropertyBlock);
            }
        }

        
        protected Renderer[] m_Renderers;
        protected MaterialPropertyBlock m_MaterialPropertyBlock;
    }
}
