/// <summary>
/// API levels named after the feature that brought them in (for APILevel).
/// </summary>
public static class APIVerify
{
    /// <summary>The level of the military map's entity interfaces (2024-05-31).</summary>
    public const int MilitaryMapComplete = 71;
}
