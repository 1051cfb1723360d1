using UnityEngine;

/// <summary>
/// Forwards the Animator's state enter and exit events for the state this behaviour sits on to
/// delegates that other code assigns. An unassigned delegate simply means that event is ignored.
/// </summary>
public class EffectStateMachineBehaviour : StateMachineBehaviour
{
    public delegate void OnStateMachineStateChange(Animator animator, AnimatorStateInfo stateInfo, int layerIndex);

    public OnStateMachineStateChange mOnStateEnter;
    public OnStateMachineStateChange mOnStateLeave;

    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (mOnStateEnter != null)
        {
            mOnStateEnter(animator, stateInfo, layerIndex);
        }
    }

    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (mOnStateLeave != null)
        {
            mOnStateLeave(animator, stateInfo, layerIndex);
        }
    }
}
