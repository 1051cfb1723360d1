/*
 * Animator behaviour that, when its state machine is exited, passes the animator's nStateID
 * integer to the optional mMonoOnStateMachineExit delegate. It also offers static helpers that
 * write nStateID, the tBreak trigger and the bLeave bool. The parameter hashes are static and
 * shared by every instance; OnStateMachineExit hashes them on demand, but the static setters do
 * not.
 */
using UnityEngine;

/// <summary>
/// Used on Actors' Animator-Controller
/// 
/// Though we can deal with the messages inside this script directly
/// for now we do it outside this StateMachineBehaviour
/// this may change in the future
/// </summary>
public class ActorStateMachineController : StateMachineBehaviour
{
    //动作状态机控制协议
    private const string stateIDKey = "nStateID";
    private const string breakIDKey = "tBreak";
    private const string leaveStateIDKey = "bLeave";

    public static int stateIDHash;
    public static int triggerBreakHash;
    public static int boolLeaveHash;

    public delegate void MonoOnStateMachineExit(int stateID);
    public MonoOnStateMachineExit mMonoOnStateMachineExit;

    private static bool initHash;

    /// <summary>
    /// Guarded by initHash, so repeated calls cost one bool check; until the first call every hash
    /// field holds 0.
    /// </summary>
    public static void InitActionKeyHash()
    {
        if (initHash)
        {
            return;
        }

        initHash = true;

        stateIDHash = Animator.StringToHash(stateIDKey);
        triggerBreakHash = Animator.StringToHash(breakIDKey);
        boolLeaveHash = Animator.StringToHash(leaveStateIDKey);
    }
    
    public override void OnStateMachineExit(Animator animator, int stateMachinePathHash)
    {
        InitActionKeyHash();
        
        int state = animator.GetInteger(stateIDHash);

        if (mMonoOnStateMachineExit != null)
        {
            mMonoOnStateMachineExit(state);
        }
    }

    public static void SetInteger(Animator animator, int value)
    {
        animator.SetInteger(stateIDHash, value);
    }

    /// <summary>
    /// Despite the name, value is written to nStateID, while the trigger always uses the tBreak
    /// hash.
    /// </summary>
    public static void SetTrigger(Animator animator, int value)
    {
        animator.SetTrigger(triggerBreakHash);
        animator.SetInteger(stateIDHash, value);
    }

    public static void SetState(Animator animator, int stateID, bool leaving)
    {
        animator.SetInteger(stateIDHash, stateID);
        animator.SetTrigger(triggerBreakHash);
        animator.SetBool(boolLeaveHash, leaving);
    }
}
