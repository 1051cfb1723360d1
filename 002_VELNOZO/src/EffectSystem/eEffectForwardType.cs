namespace EffectSystem
{
    /// <summary>
    /// How an effect faces with its owner's flip, read from the effect config's mirror type:
    /// Left/Right turn it round, the FlipZ kinds also mirror its z scale; NONE leaves it.
    /// </summary>
    public enum eEffectForwardType
    {
        NONE,
        Left,
        Right,
        LeftFlipZ,
        RightFlipZ,
    }
}
