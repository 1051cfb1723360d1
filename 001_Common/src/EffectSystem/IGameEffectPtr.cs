namespace EffectSystem
{
    /// <summary>
    /// A weak handle to a game effect (EffectPtr): the effect can be put to sleep through it, and the
    /// handle cleaned when the effect goes.
    /// </summary>
    public interface IGameEffectPtr
    {
        void RequestSleep(bool detaching = true);

        void Clean();
    }
}
