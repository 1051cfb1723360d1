/*
 * Points an FLookAnimator found on a given bone root at a target transform and switches the
 * animator on, either at once or after m_Delay seconds through a coroutine. The static
 * enableGlobal flag gates only SetLookAt. SetLookAt caches the animator in a field, so the delayed
 * enable and ResetLookAt both act on it, and ResetLookAt clears the target and disables the
 * animator.
 */
using FIMSpace.FLook;

namespace ActorSystem
{
    public class FLookSetTarget : UnityEngine.MonoBehaviour
    {
        public static bool enableGlobal = false;

        public float m_Delay = 3;

        private FLookAnimator m_FLookAnimator;
        public void SetLookAt(UnityEngine.Transform boneRoot, UnityEngine.Transform node)
        {
            if (!enableGlobal)
                return;

            m_FLookAnimator = boneRoot.GetComponent<FLookAnimator>();
            if (m_FLookAnimator)
            {
                m_FLookAnimator.ObjectToFollow = node;
            }
            // A delay at or below zero enables at once; otherwise, after the wait, the coroutine
            // enables whichever animator the field then holds, even if a later call replaced it.
            if(m_Delay > 0f)
            {
                StartCoroutine(EnableLookAtDelay());
                return;
            }
            EnableLookAt();
        }

        private void EnableLookAt()
        {
            if(m_FLookAnimator)
            {
                m_FLookAnimator.enabled = true;
            }
            else
            {
                m_FLookAnimator = null;
            }
        }

        private System.Collections.IEnumerator EnableLookAtDelay()
        {
            yield return Yielders.GetWaitForSeconds(m_Delay);
            EnableLookAt();
        }

        public void ResetLookAt()
        {
            if (m_FLookAnimator)
            {
                m_FLookAnimator.ObjectToFollow = null;
                m_FLookAnimator.enabled = false;
            }
        }
    }
}
