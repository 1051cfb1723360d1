/*
 * Forwards named animation requests to the Animator on the same object; requests made before
 * Start, or when there is no Animator, are ignored.
 */
using UnityEngine;

namespace T4MSupport.SceneNavigation
{
    public class T4MDemoBodyParent : MonoBehaviour
    {
        protected Animator mAnimator;
        // Use this for initialization
        void Start()
        {
            mAnimator = GetComponent<Animator>();
        }

        /// <summary>
        /// Play the action
        /// </summary>
        public void PlayAction(string anim)
        {
            if (mAnimator != null)
            {
                mAnimator.Play(anim);
            }
        }
    }

}
