/*
 * Shows a splash object for a set time, then fades it out and destroys it, telling the iOS or
 * Android SDK helper when it opens and closes. The Slash coroutine activates the object and, after
 * slashTime, arms m_WaitDestroy. Update then counts delayDestroy down in unscaled time and calls
 * DestroySlashObj, which triggers the animator's break state and starts the fade coroutine that
 * destroys the object. With Slash(3, 1), destruction comes about 3 + 1 + 0.45 = 4.45 seconds after
 * Slash starts.
 */
using System.Collections;
using UnityEngine;
using Helpers;

namespace ApplicationSystem
{
    public class ScreenSlash : MonoBehaviour
    {
        [HideInInspector]
        public float slashTime = 3f;
        [HideInInspector]
        public float delayDestroy = 2f;
        public float fadeOutTime = 0.45f;
        public GameObject slashObject = null;

        /// <summary>
        /// m_WaitDestroy gates the Update countdown. A non-null m_FadeOut marks a fade in progress,
        /// so DestroySlashObj starts only one fade at a time.
        /// </summary>
        private bool m_WaitDestroy = false;
        private Coroutine m_FadeOut = null;

        void Update()
        {
            if (m_WaitDestroy)
            {
                delayDestroy -= Time.unscaledDeltaTime;
                if (delayDestroy < 0)
                {
                    DestroySlashObj();
                }
            }
        }

        public IEnumerator Slash(float slashTime = 3f, float delayDetroryTime = 1f, float speed = 1f)
        {
            // Without a slashObject, Slash ends at once and never arms the countdown.
            if (slashObject != null)
            {
                this.slashTime = slashTime;
                this.delayDestroy = delayDetroryTime;
                slashObject.SetActive(true);
                Animator animator = slashObject.GetComponent<Animator>();
                if (animator != null)
                {
                    animator.speed = speed;
                }

                switch (Application.platform)
                {
                    case RuntimePlatform.IPhonePlayer:
                        IOSSDKHelper.Insance.ScreenSlashShow();
                        break;
                    case RuntimePlatform.Android:
                        AndroidSDKProxy.Insance.ScreenSlashShow();
                        break;
                    default:
                        break;
                }

                yield return new WaitForSeconds(this.slashTime);
                m_WaitDestroy = true;
            }
        }

        public void DestroySlashObj()
        {
            if (m_FadeOut == null && slashObject != null)
            {
                Animator animator = slashObject.GetComponent<Animator>();
                if (animator != null)
                {
                    animator.SetTrigger("tBreak");
                    animator.SetInteger("nState", 1);
                }
                // Clearing the flag stops Update from calling again while the fade runs, including
                // when DestroySlashObj is called early from outside.
                m_WaitDestroy = false;
                m_FadeOut = StartCoroutine(DestroySlashObjImp());
                switch (Application.platform)
                {
                    case RuntimePlatform.IPhonePlayer:
                        IOSSDKHelper.Insance.ScreenSlashClose();
                        break;
                    case RuntimePlatform.Android:
                        AndroidSDKProxy.Insance.ScreenSlashClose();
                        break;
                    default:
                        return;
                }
            }
        }

        IEnumerator DestroySlashObjImp()
        {
            yield return new WaitForSeconds(fadeOutTime);
            if (slashObject != null)
            {
                // Stops a Slash still waiting on this component, so it cannot re-arm the countdown
                // after the object is gone.
                StopAllCoroutines();
                Destroy(slashObject);
                slashObject = null;
                enabled = false;
            }
            m_FadeOut = null;
        }
    }
}
