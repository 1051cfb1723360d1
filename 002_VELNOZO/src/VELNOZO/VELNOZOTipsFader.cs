/*
 * Fades a tip in, holds it, fades it out and then deactivates its object, restarting the whole
 * sequence each time the object is enabled.
 */
using UnityEngine;
using DG.Tweening;
namespace VELNOZO
{
    public class VELNOZOTipsFader : MonoBehaviour
    {
        public CanvasGroup mCanvasGroup;
        public float FadeinTime = 0.5f;
        public float FadeoutTime = 0.5f;
        public float Delay = 3f;

        private DG.Tweening.Sequence mSequence;

        void OnEnable()
        {
            mCanvasGroup.alpha = 0.0f;
            // An unfinished sequence from an earlier enable is killed, and a fresh one is filled.
            if (mSequence != null)
                mSequence.Kill(false);
            mSequence = DOTween.Sequence();

            mSequence.Append(mCanvasGroup.DOFade(1f, FadeinTime));
            // SetDelay makes the fade-out wait Delay seconds after the fade-in ends, so with the
            // defaults the tip is gone 4 seconds after it is enabled.
            mSequence.Append(mCanvasGroup.DOFade(0f, FadeoutTime).SetDelay(Delay));

            // Hide runs at the end of the sequence; since the object is deactivated, the next
            // enable starts again from alpha 0.
            mSequence.AppendCallback(Hide);
        }

        void Hide()
        {
            gameObject.SetActive(false);
            mSequence = null;
        }
    }
}
