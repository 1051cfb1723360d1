namespace EffectSystem
{
    /// <summary>
    /// How an effect is placed: Anchored effects stay where they are put and follow nothing.
    /// </summary>
    public enum eEffectFollowType
    {
        Anchored,
    }
}
