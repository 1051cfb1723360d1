namespace VELNOZO
{
    /// <summary>
    /// Which transition a window last started: none yet, the entry (Show) or the exit (Close).
    /// </summary>
    public enum WindowBehaviorState
    {
        eNone,
        eShow,
        eHide,
    }

    /// <summary>
    /// What CloseSelf does with a window: nothing asked (hide), deactivate, make invisible in
    /// the window's hideType way, or destroy it.
    /// </summary>
    public enum WindowCloseFlag
    {
        eNone,
        eActive,
        eVisible,
        eDestroy,
    }

    /// <summary>
    /// How a script window is placed on its canvas.
    /// </summary>
    public enum WindowPositionStyle
    {
        FullScreen,
    }

    /// <summary>
    /// Load state of a window, kept in VELNOZOWindowBaseState.
    /// </summary>
    public enum VELNOZOWindowLoadState
    {
        eNone,
    }
}
