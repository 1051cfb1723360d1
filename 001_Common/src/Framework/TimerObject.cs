namespace Framework
{
    /// <summary>
    /// The timer that a TimerTriggerCallback is told has fired; nothing reads its members yet.
    /// </summary>
    public class TimerObject
    {
    }
}
