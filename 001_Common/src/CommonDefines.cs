/// <summary>
/// Holds one shared zero-length string array that callers can reuse instead of allocating their
/// own.
/// </summary>
public static class CommonDefines
{
    public static string[] emptyStringArray = new string[0] { };
}
