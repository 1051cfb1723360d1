namespace Common
{
    /// <summary>
    /// Whether AnimationCurveReflectionData writes the curve into a field or a property of its
    /// target.
    /// </summary>
    public enum TweenValueType
    {
        field,
        property,
    }

    /// <summary>
    /// What AnimationCurveReflectionData writes: colorValue lerps between the first two colours
    /// by the curve.
    /// </summary>
    public enum TweenValueValueType
    {
        colorValue,
    }
}
