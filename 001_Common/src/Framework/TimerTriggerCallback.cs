namespace Framework
{
    /// <summary>
    /// trigger event
    /// </summary>
    /// <param name="timerObj"></param>
    public delegate void TimerTriggerCallback(TimerObject timerObj);
}
