/*
 * Calls the end-of-animation callback when the Animator leaves the state machine this behaviour
 * sits on. It passes EndOfAnimationStateID or, when that is negative, the nStateID read at exit.
 */
using UnityEngine;

/// <summary>
/// 当动作结束时动作状态机返回通知逻辑状态机
///
/// 此脚本用于非持续播放的 状态机
/// </summary>
public class EndAnimationWhenMachineExit : ActorStateMachineControllerBase
{

    public override void OnAwake()
    {
    }
    
    public override void OnStateMachineExit(Animator animator, int stateMachinePathHash)
    {
        var cb = GetMonoOnEndOfAnimation(animator);
        if (cb != null)
        {
            if (EndOfAnimationStateID < 0)
            {
                var state = animator.GetInteger(stateIDHash);
                cb(state);
            }
            else
            {
                cb(EndOfAnimationStateID);
            }
        }
    }
}
