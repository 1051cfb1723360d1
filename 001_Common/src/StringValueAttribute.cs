using System;

/// <summary>
/// The name an enum value is shown and looked up by.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public sealed class StringValueAttribute : Attribute
{
    public StringValueAttribute(string value)
    {
        this.value = value;
    }

    public string value { get; private set; }
}
