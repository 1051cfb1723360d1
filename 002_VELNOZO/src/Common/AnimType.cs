namespace UIFramework
{
    /// <summary>
    /// The kind of tween one DOTweenSequence entry builds on its target.
    /// </summary>
    public enum AnimType
    {
        LocalMove,
        LocalRotate,
        Scale,
        LocalJump,
        Fade,
    }
}
