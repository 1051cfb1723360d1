namespace EffectSystem
{
    /// <summary>
    /// Marks a weak handle to a game effect (EffectPtr).
    /// </summary>
    public interface IGameEffectPtr
    {
    }
}
