namespace Common
{
    /// <summary>
    /// How a DOTweenBuilder starts its tweens: play them where they are, or restart them from the
    /// beginning.
    /// </summary>
    public enum eDOTweenPlayMode
    {
        eOnce,
        eRestart,
    }
}
