/*
 * Watches global player events to switch the game-effect pool between two modes through
 * ChangePoolState. Entering the skill state requests the "often" mode (false), while leaving it or
 * the player's destruction requests the normal mode (true). Listeners are registered in Start and
 * removed in OnDestroy, so events only arrive while the component lives. The latest instance to
 * run Awake becomes the static Instance.
 */
using UnityEngine;

public class GameEffectPoolStateChecker : MonoBehaviour
{
    private static GameEffectPoolStateChecker mInstance;
    public PoolSystem.SpawnPool pool;
    public string poolName = "#GameEffect";
    public bool isInNomal = true;
    public int oftenCullTime = 3 * 60;
    public int nomalCullTime;
    public bool isReadNomal;

    /// <summary>
    /// TestOften and TestNomal trigger the two modes directly without waiting for a player event.
    /// </summary>
    public void TestOften()
    {
        ChangePoolState(false);
    }

    public void TestNomal()
    {
        ChangePoolState(true);
    }

    public static GameEffectPoolStateChecker Instance
    {
        get
        {
            return mInstance;
        }
    }

    private void Awake()
    {
        mInstance = this;
    }

    // Use this for initialization
    void Start()
    {
        MessageSystem.MsgDispatcher.AddEventListener(MessageSystem.GlobalEventType.EVT_PLAYER_STATE_CHANGE, OnPlayerStateChange); ;
        MessageSystem.MsgDispatcher.AddEventListener(MessageSystem.GlobalEventType.EVT_PLAYER_DESTORYED, OnPlayerDestoryedEvent);
    }

    void OnDestroy()
    {
        MessageSystem.MsgDispatcher.RemoveEventListener(MessageSystem.GlobalEventType.EVT_PLAYER_STATE_CHANGE, OnPlayerStateChange); ;
        MessageSystem.MsgDispatcher.RemoveEventListener(MessageSystem.GlobalEventType.EVT_PLAYER_DESTORYED, OnPlayerDestoryedEvent);
    }

    public void ChangePoolState(bool inNomal)
    {

    }

    /// <summary>
    /// Expects at least two entries, the new state and then the old state, each boxed as uint. Any
    /// other boxed type makes the unboxing cast throw. Only a change of bit 32 between the two
    /// values switches the mode.
    /// </summary>
    private void OnPlayerStateChange(object[] parms)
    {
        if (parms == null)
            return;

        bool curIsSkillState = ((uint)parms[0] & 32u) != 0;
        bool oldIsSkillState = ((uint)parms[1] & 32u) != 0;

        if (curIsSkillState == true && oldIsSkillState == false)
        {
            ChangePoolState(false);
        }
        else if (curIsSkillState == false && oldIsSkillState == true)
        {
            ChangePoolState(true);
        }
    }

    private void OnPlayerDestoryedEvent(object[] parms)
    {
        ChangePoolState(true);
    }
}
