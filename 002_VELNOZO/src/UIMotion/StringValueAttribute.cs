using System;

namespace UIMotion
{
    /// <summary>
    /// The name an enum field goes by in configs and scripts.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class StringValueAttribute : Attribute
    {
        public string Value { get; private set; }

        public StringValueAttribute(string value)
        {
            Value = value;
        }
    }
}
