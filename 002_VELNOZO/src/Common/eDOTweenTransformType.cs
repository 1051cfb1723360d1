namespace Common
{
    /// <summary>
    /// Which transform values a DOTweenBuilder entry tweens: local or world ones, or a blendable
    /// tween by an amount in local or world space.
    /// </summary>
    public enum eDOTweenTransformType
    {
        eLocal,
        eWorld,
        eBlendLocal,
        eBlendWorld,
    }
}
