/*
 * Plays UI entry and exit animations by enabling the Animator on the same GameObject and writing a
 * state ID into its integer parameter ActorStateMachineControllerBase.stateIDHash. Awake sets both
 * IDs to -1 when no Animator is found, so the entry and exit calls then do nothing.
 */
using UnityEngine;

namespace UIMotion
{
    //============================================
    //功能：UI控件的Animator动画
    //依赖组件类型：Animator
    //============================================
    public class AnimatorUITransition : UITransition
    {
        //---------------------------------------
        private Animator mAnimator;
        public int EntryAnimationID;                        //进入动画动画状态ID
        public int ExitAnimationID = 1;                        //退出动画动画状态ID

        //---------------------------------------
        public virtual void Awake()
        {
            mAnimator = GetComponent<Animator>();

            // A negative ID is the no-animation marker that EntryTransition and ExitTransition
            // check.
            if (null == mAnimator)
            {
                EntryAnimationID = -1;
                ExitAnimationID = -1;
            }
        }

        //---------------------------------------
        public override void EntryTransition()
        {
            if (EntryAnimationID < 0)
                return;

            // StopTransition may have disabled the Animator, so it is re-enabled before the
            // parameter is set.
            mAnimator.enabled = true;
            mAnimator.SetInteger(ActorStateMachineControllerBase.stateIDHash, EntryAnimationID);
        }

        //---------------------------------------
        public override void ExitTransition()
        {
            if (ExitAnimationID < 0)
                return;

            mAnimator.enabled = true;
            mAnimator.SetInteger(ActorStateMachineControllerBase.stateIDHash, ExitAnimationID);
        }

        //---------------------------------------
        public override void StopTransition()
        {
            // A disabled Animator stops updating and leaves the UI at its current pose until the
            // next Entry, Exit or RunTransition call re-enables it.
            mAnimator.enabled = false;
        }

        //---------------------------------------
        public void RunTransition(int id)
        {
            mAnimator.enabled = true;
            mAnimator.SetInteger(ActorStateMachineControllerBase.stateIDHash, id);
        }

    }

}
