/*
 * Defines four action states, numbered explicitly from Inactive 0 to Running 3.
 */
namespace ActionSystem
{
    public enum ActionStatus
    {
        Inactive = 0,
        Failure = 1,
        Success = 2,
        Running = 3
    }
}
