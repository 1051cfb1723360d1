/// <summary>
/// Which pointer event VELNOZOPassEventBlock passes on to what lies below it.
/// </summary>
public enum ButtonEventType
{
    Down,
    Up,
}
