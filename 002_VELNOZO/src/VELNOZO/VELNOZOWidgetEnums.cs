namespace VELNOZO
{
    /// <summary>
    /// Fade a progress bar is running: none, or fading out (the bar hides when it ends).
    /// </summary>
    public enum eFading
    {
        eNone,
        eOut,
    }

    /// <summary>
    /// Speed at which a progress bar's sub layer follows its value.
    /// </summary>
    public enum eSpeedType
    {
        ENormal,
        ESlow,
    }

    /// <summary>
    /// State of a screen mask's animator ("nStateID"): idle, fade in then loop, loop then fade out.
    /// </summary>
    public enum SlashAnimatorType
    {
        none,
        eFadeInToLoop,
        eLoopToFadeOut,
    }

    /// <summary>
    /// Index of the touch mask's screen mask; the black screen of a scene change is the first.
    /// </summary>
    public enum SlashBackType
    {
        eCrossScene,
    }

    /// <summary>
    /// Where a UI skin image is read from: the streaming assets or the writable folder (set from
    /// scripts as a number).
    /// </summary>
    public enum UISkinPathType
    {
        StreamingAsset,
        LocalFiles,
    }

    /// <summary>
    /// Which DOTweenAnimation event SetChildDOTweenAnimation_Listener hooks (passed from scripts
    /// as a number), in the order of the component's events.
    /// </summary>
    public enum DoTweenEvent
    {
        ANIMATION_CREATED_ONCE,
        ANIMATION_START_ONCE,
        ANIMATION_PLAY_ONCE,
        ANIMATION_UPDATE_ONCE,
        ANIMATION_STEP_COMPLETE_ONCE,
        ANIMATION_CONMPLETE_ONCE,
        ANIMATION_REWIND_ONCE,
    }

    /// <summary>
    /// Change SetChildScrollViewChangeItemListEx makes to a scroll view's grids (a number from
    /// scripts).
    /// </summary>
    public enum eChangeItemHandleType
    {
        MoveToIndex,
        ExchangeToIndex,
        RemoveIndexPos,
        AddPrefabToIndex,
    }

    /// <summary>
    /// What SetChildScrollViewHandleMarkId does with a grid's mark id (a number from scripts).
    /// </summary>
    public enum eHandleMarkIdType
    {
        Set,
        GetIndexMark,
        FindMarkIndex,
    }

    /// <summary>
    /// Click counts a scroll view grid's click handler gets that come from no pointer: Invoke is a
    /// click the view makes itself (SelectItemByIndex with invokeAction).
    /// </summary>
    public enum PointerEventOrigin
    {
        Invoke = 0,
    }
}
