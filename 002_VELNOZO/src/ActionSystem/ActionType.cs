namespace ActionSystem
{
    /// <summary>
    /// The kind of an action node, read from the binary action data as a ushort. The two abstract
    /// kinds come first, then the concrete actions in the order that ActionPool.Create builds
    /// them. The numbers are this project's own.
    /// </summary>
    public enum ActionType : ushort
    {
        eNone = 0,
        eParent = 1,
        Parallel = 2,
        Sequence = 3,
        Selector = 4,
        Switcher = 5,
        IFCondition = 6,
        UntilTrue = 7,
        Wait = 8,
        SetActive = 9,
        WaitEx = 10,
        RunAnimator = 11,
        MoveTo = 12,
        MoveToTarget = 13,
        SendGameMessage = 14,
        SendUIMessage = 15,
        BehaviorTreeReference = 16,
        ReturnSuccess = 17,
        eMakeRuntimeActionManager = 18,
        WaitMs = 19,
        FindGameObjectsWithTag = 20,
        Find = 21,
        SendServerMessage = 22,
        EnableAnimator = 23,
        RandomArrayNumber = 24,
        StartBehaviorTree = 25,
    }
}
