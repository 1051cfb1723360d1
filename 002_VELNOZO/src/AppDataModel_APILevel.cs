/// <summary>
/// Exposes API_LEVEL_NUM as a compile-time constant, so callers compile in 434.
/// </summary>
public static class AppDataModel_APILevel
{
    public const int API_LEVEL_NUM = 434;
}
