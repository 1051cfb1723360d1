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
    }       
}
