/*
 * Calls the end-of-animation callback when the attached state is exited. It passes
 * EndOfAnimationStateID or, when that is negative, the nStateID read at that moment.
 */
using UnityEngine;

/// <summary>
/// 当动作结束时动作状态机返回通知逻辑状态机
///
/// 此脚本用于非持续播放的 状态机
/// </summary>
public class EndAnimationWhenStateExit : ActorStateMachineControllerBase
{
    public override void OnAwake()
    {
    }

    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        var cb = GetMonoOnEndOfAnimation(animator);
        if (cb != null)
        {
            if (EndOfAnimationStateID < 0)
            {
                cb(animator.GetInteger(stateIDHash));
            }
            else
            {
                cb(EndOfAnimationStateID);
            }
        }
    }
}
