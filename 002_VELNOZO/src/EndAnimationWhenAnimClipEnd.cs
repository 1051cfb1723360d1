/*
 * Calls the end-of-animation callback on every state update once normalizedTime reaches 1, which
 * repeats while the state stays active. It passes EndOfAnimationStateID, or the current nStateID
 * when that value is negative.
 */
using UnityEngine;

/// <summary>
/// 当动作结束时动作状态机返回通知逻辑状态机
///
/// 此脚本用于持续播放的 状态机
/// 
/// 从动作资源端实现动作状态事件跳转
/// </summary>
public class EndAnimationWhenAnimClipEnd : ActorStateMachineControllerBase
{
    public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (stateInfo.normalizedTime >= 1)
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
}
