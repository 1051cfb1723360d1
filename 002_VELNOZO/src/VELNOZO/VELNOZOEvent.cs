namespace VELNOZO
{
    /// <summary>
    /// Touch events a widget reports to SetTouchEvent's handler; a flag set picks which ones are
    /// hooked (tested with &amp;), None hooks nothing.
    /// </summary>
    [System.Flags]
    public enum VELNOZOEvent
    {
        None = 0,
        TOUCH_DOWN_EVT = 1,
        TOUCH_UP_EVT = 2,
        TOUCH_CLICK_EVT = 4,
        BUTTON_CLICK_EVT = 8,
    }
}
