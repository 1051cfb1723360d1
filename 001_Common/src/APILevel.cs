using System;

/// <summary>
/// Marks a class or member of the API offered to Lua with the API level that brought it in (see
/// AppDataModel.API_LEVEL_NUM), with a note of when and by whom. Nothing reads the mark at run time.
/// </summary>
[AttributeUsage(AttributeTargets.All, Inherited = false)]
public sealed class APILevel : Attribute
{
    public const int Level3 = 3;

    public APILevel(int level, string note = null, object extra = null)
    {
    }
}
