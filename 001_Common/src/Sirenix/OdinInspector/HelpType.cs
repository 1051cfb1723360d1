namespace Sirenix.OdinInspector
{
    /// <summary>
    /// Specifies the mode of the inspector help box.
    /// </summary>
    public enum HelpType
    {
        /// <summary>
        /// None is 0 and so the default.
        /// </summary>
        None = 0,
        Info = 1,
        Warning = 2,
        Error = 3,
    }
}
