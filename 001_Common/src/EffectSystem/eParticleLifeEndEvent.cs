namespace EffectSystem
{    
    /// <summary>
    /// eDestroy is the default used by every PlayEffect overload when the particle life ends.
    /// </summary>
    public enum eParticleLifeEndEvent
    {
        eNone,
        eDestroy,
        eCustom,
        // The values below end like eCustom: the effect's destroy callback runs when it sleeps.
        AUTO_STOP,
        DESTROY_BY_SERVER,
        HIDE,
        Recycle,
        RemoveNode,
        RemoveTarget,
        reset,
        // Other names of eDestroy.
        DESTROY_WITH_EFFECT = eDestroy,
        Destroy = eDestroy,
        ParticleDestroy = eDestroy,
    }       
}
