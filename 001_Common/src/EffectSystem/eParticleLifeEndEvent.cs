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
        // The effect is ended by the server: its lifetime is set to 0, and its end calls the custom
        // handler like eCustom.
        DESTROY_BY_SERVER,

        // The names of another naming scheme that callers use, each the event it names.
        Destroy = eDestroy,
        ParticleDestroy = eDestroy,
        DESTROY_WITH_EFFECT = eDestroy,
        AUTO_STOP = eDestroy,
        Recycle = eDestroy,
        RemoveNode = eDestroy,
        RemoveTarget = eDestroy,
        HIDE = eNone,
        reset = eNone,
    }       
}
