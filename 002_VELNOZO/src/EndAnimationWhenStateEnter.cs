/*
 * Calls the end-of-animation callback as soon as the attached state is entered. It passes
 * EndOfAnimationStateID or, when that is negative, the current nStateID.
 */
using UnityEngine;

/// <summary>
/// 当动作结束时动作状态机返回通知逻辑状态机
///
/// 此脚本用于持续播放的 状态机
/// </summary>
public class EndAnimationWhenStateEnter : ActorStateMachineControllerBase
{
    public override void OnAwake()
    {
    }
    
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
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
