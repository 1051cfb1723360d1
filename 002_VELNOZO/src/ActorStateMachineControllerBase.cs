/*
 * Shared base for the animator behaviours that tell game logic an animation has ended. It hashes
 * the controller's parameter names into static fields and resolves the end-of-animation callback
 * from an IAnimationStateEvents component on the animator's GameObject. It also provides static
 * setters for the state, pose, flag, trigger and leave parameters. Subclasses choose the Animator
 * event to react to, and pass either EndOfAnimationStateID or the live nStateID to the callback.
 * Every setter except SetLeave returns silently while the animator is not initialized, so writes
 * made before then are lost.
 */
using UnityEngine;

public class ActorStateMachineControllerBase : StateMachineBehaviour
{
    //动作状态机控制协议
    protected const string stateIDKey = "nStateID";
    protected const string breakIDKey = "tBreak";
    protected const string leaveStateIDKey = "bLeave";
    protected const string poseStateIDKey = "nPoseID";
    protected const string breakMountUpIDKey = "tMountUp";
    protected const string nextIDKey = "tNext";
    protected const string flagIDKey = "nFlagID";
    protected const string idleIDKey = "nIdleID";

    public static int stateIDHash;
    public static int triggerBreakHash;
    public static int boolLeaveHash;
    public static int poseStateHash;
    public static int nextHash;
    public static int mountUpHash;
    public static int mountDownHash;
    public static int actorDefaultStateHash;
    public static int effectDefaultStateHash;
    public static int flagHash;

    protected static bool initHash;

    public static int idleHash;

    /// <summary>
    /// 标识动画播放完毕后返回给逻辑端的ID, 
    /// -1返回当前的 nStateID。
    ///  用于逻辑判断
    /// </summary>
    [Tooltip("标识动画播放完毕后返回给逻辑端的ID, \r\n -1返回当前的 nStateID。\r\n用于逻辑判断")]
    public int EndOfAnimationStateID;

    public delegate void MonoOnEndOfAnimation(int stateID);
    protected MonoOnEndOfAnimation m_monoOnEndOfAnimation;


        
    protected bool m_hasEventSet= false;

    /// <summary>
    /// Lazy, one-time hashing guarded by the static initHash; the static setters read the hash
    /// fields without calling this, so it has to run first or they address hash 0. The actor and
    /// effect defaults are hashes of the state names idle and start, not of parameter names.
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
        poseStateHash = Animator.StringToHash(poseStateIDKey);
        nextHash = Animator.StringToHash(nextIDKey);
            
        mountUpHash = Animator.StringToHash(breakMountUpIDKey);

        actorDefaultStateHash = Animator.StringToHash("idle");
        effectDefaultStateHash = Animator.StringToHash("start");
            

        idleHash = Animator.StringToHash(idleIDKey);
        flagHash = Animator.StringToHash(flagIDKey);
    }
        
    public virtual void OnAwake()
    {
    }

    /// <summary>
    /// The lookup runs only on the first call per behaviour instance, and m_hasEventSet is set
    /// before it. If the component is missing at that moment, the null result is kept and a
    /// component added later is never picked up.
    /// </summary>
    protected MonoOnEndOfAnimation GetMonoOnEndOfAnimation(Animator animator)
    {
        if (!m_hasEventSet)
        {
            m_hasEventSet = true;

            var events = animator.gameObject.GetComponent<IAnimationStateEvents>();
            if (events != null)
            {
                m_monoOnEndOfAnimation = events.monoOnEndOfAnimation;
            }
        }

        return m_monoOnEndOfAnimation;
    }
        
    public static void SetInteger(Animator animator, int value)
    {
        if (!animator.isInitialized)
        {
            return;
        }
            
        animator.SetInteger(stateIDHash, value);
    }

    /// <summary>
    /// Trigger will impact the playback of animation
    /// when trigger some action, the playback will be jump to current time and play
    /// </summary>
    /// <param name="animator"></param>
    public static void SetTrigger(Animator animator)
    {
        if (!animator.isInitialized)
        {
            return;
        }
            
        animator.SetTrigger(triggerBreakHash);
    }

    /// <summary>
    /// Trigger will impact the playback of animation
    /// when trigger some action, the playback will be jump to current time and play
    /// </summary>
    /// <param name="animator"></param>
    /// <param name="HasBreak"></param>
    public static void SetTrigger(Animator animator, int HasBreak)
    {
        if (!animator.isInitialized)
        {
            return;
        }

        // HasBreak is used directly as a parameter hash, so callers pass a value such as
        // triggerBreakHash or nextHash, not a state ID.
        animator.SetTrigger(HasBreak);
    }

    /// <summary>
    /// Trigger will impact the playback of animation
    /// when trigger some action, the playback will be jump to current time and play
    /// </summary>
    /// <param name="animator"></param>
    /// <param name="value"></param>
    public static void SetStateWithTrigger(Animator animator, int value)
    {
        if (!animator.isInitialized)
        {
            return;
        }

        // Same writes as SetState without touching bLeave: the tBreak trigger plus the new
        // nStateID.
        animator.SetTrigger(triggerBreakHash);
        animator.SetInteger(stateIDHash, value);
    }
        
    public static void SetPose(Animator animator, int poseID)
    {
        if (!animator.isInitialized)
        {
            return;
        }
            
        animator.SetInteger(poseStateHash, poseID);
    }
        
    public static void SetFlag(Animator animator, int flagID)
    {
        if (!animator.isInitialized)
        {
            return;
        }
        animator.SetInteger(flagHash, flagID);
    }

    public static void SetState(Animator animator, int stateID, bool leaving)
    {
        if (!animator.isInitialized)
        {
            return;
        }
            
        animator.SetInteger(stateIDHash, stateID);
        animator.SetTrigger(triggerBreakHash);
        animator.SetBool(boolLeaveHash, leaving);
    }

    public static void SetLeave(Animator animator, bool leaving)
    {
        animator.SetBool(boolLeaveHash, leaving);
    }
}
