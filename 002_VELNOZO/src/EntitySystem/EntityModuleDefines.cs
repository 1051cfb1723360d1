namespace EntitySystem
{
    /// <summary>
    /// A part that an Entity carries; it is recycled with the entity.
    /// </summary>
    public interface IEntityModule
    {
        void OnRecycle();
    }

    /// <summary>
    /// A module that the Entity updates every frame, in rising executionOrder.
    /// </summary>
    public interface IUpdateEvent
    {
        int executionOrder { get; }

        void OnUpdate();
    }

    /// <summary>
    /// A module told when its Entity is destroyed.
    /// </summary>
    public interface IOnDestroyEvent
    {
        void OnDestroy();
    }

    public enum EntityModuleType
    {
        ActionModule,
        AudioModule,
        CommandModule,
    }

    /// <summary>
    /// How a troop's soldiers enter the scene; given from Lua as a number. The numbers are this
    /// project's own.
    /// </summary>
    public enum EnterActionType
    {
        Random = 0,
        OrgPositionFadeIn = 1,
    }
}
