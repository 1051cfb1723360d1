/*
 * Screen overlay that plays a slash animation through an Animator, optionally after a delay. At
 * most one delayed start is pending at a time, held in m_DelayCorotine. SlashScreen, Close and
 * OnDestroy each cancel it before doing anything else. Visibility is set through the transform
 * scale, not by deactivating the object, so the coroutine keeps running while hidden.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace VELNOZO
{
    public class VELNOZOImageMask : MonoBehaviour
    {
        public Animator m_AnimatorCtr;

        public float m_SlashSpeed = 1f;

        public SlashAnimatorType m_AnimType;

        public Image m_BlackMask;

        public List<Sprite> m_MaskSprites = new List<Sprite>();

        /// <summary>
        /// Not read anywhere in this class.
        /// </summary>
        public int m_RootType = 0;

        protected Coroutine m_DelayCorotine;

        /// <summary>
        /// Remembered so each SlashScreen call applies the last visibility chosen by
        /// useSlashScreen.
        /// </summary>
        private bool showSlashScreen = true;
        private void OnDestroy()
        {
            if (m_DelayCorotine != null)
            {
                StopCoroutine(m_DelayCorotine);
                m_DelayCorotine = null;
            }
        }

        /// <summary>
        /// Chooses the black mask sprite by index. An index at or past the end of m_MaskSprites
        /// leaves the current sprite unchanged; for example, with 3 sprites, backType 3 does
        /// nothing.
        /// </summary>
        public void init(int backType)
        {
            if (m_MaskSprites.Count > backType)
            {
                if (m_BlackMask != null)
                {
                    m_BlackMask.overrideSprite = m_MaskSprites[backType];
                }
            }
        }

        public void SlashScreen(SlashAnimatorType slashType, float speed, float delay)
        {
            m_SlashSpeed = speed;
            m_AnimType = slashType;
            // Scale is applied at once, before any delay passes.
            useSlashScreen(showSlashScreen);
            if (m_DelayCorotine != null)
            {
                StopCoroutine(m_DelayCorotine);
                m_DelayCorotine = null;
            }

            // The new request replaces any pending one, so only the latest call's delay, speed and
            // type take effect.
            m_DelayCorotine = StartCoroutine(_SlashScreen(delay));
        }

        IEnumerator _SlashScreen(float delay)
        {
            // A delay of zero or less starts the animation in the same frame.
            if (delay > 0)
                yield return new WaitForSeconds(delay);
    
            m_AnimatorCtr.speed = m_SlashSpeed;
            m_AnimatorCtr.SetTrigger("tBreak");
            m_AnimatorCtr.SetInteger("nStateID", (int)m_AnimType);
            // Touch input is turned back on only after the animation has been triggered.
            VELNOZOManager.Instance.SetTouchActive(true);

            m_DelayCorotine = null;
            yield return null;
        }

        public void useSlashScreen(bool show)
        {
            showSlashScreen = show;
            if(showSlashScreen)
            {
                transform.localScale = new Vector3(1, 1, 1);
            }
            else
            {
                // A z scale of 1 with x and y at 0 hides the overlay while keeping the object and
                // its coroutines active.
                transform.localScale = new Vector3(0, 0, 1);
            }
        }

        public void Close()
        {
            if (m_BlackMask != null)
                m_BlackMask.enabled = false;

            if (m_DelayCorotine != null)
            {
                StopCoroutine(m_DelayCorotine);
                m_DelayCorotine = null;
            }

            m_AnimatorCtr.speed = m_SlashSpeed;
            m_AnimatorCtr.SetTrigger("tBreak");

            // State none with the same tBreak trigger ends the slash, and the pending delayed
            // start was cancelled above.
            m_AnimatorCtr.SetInteger("nStateID", (int)SlashAnimatorType.none);


        }

    }
}
