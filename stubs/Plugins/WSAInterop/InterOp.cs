// Stand-in for the Windows Store (UWP) host's interop bridge: there is no native host here, so the
// callback is kept and never called, and work queued for the engine thread runs at once on the
// caller's thread (the game queues it from the engine thread already).
using System;

public static partial class InterOp
{
    public delegate string MessageOpData(int messageID, string message);

    public static MessageOpData onMessage;

    public static void Init(MessageOpData callback)
    {
        onMessage = callback;
    }
}

public partial class ActionHelper
{
    public static readonly ActionHelper Instance = new ActionHelper();

    public void QueueOnU3DThread(Action<object> action, object state)
    {
        action(state);
    }
}
