namespace ICSharpCode.SharpZipLib.Zip
{
    /// <summary>
    /// The kind of testing to perform on a Zip file.
    /// </summary>
    public enum TestOperation
    {
        /// <summary>
        /// Setting things up.
        /// </summary>
        Initialising,

        /// <summary>
        /// Testing an entry header.
        /// </summary>
        EntryHeader,

        /// <summary>
        /// Testing entry data.
        /// </summary>
        EntryData,

        /// <summary>
        /// Testing an entry has completed successfully.
        /// </summary>
        EntryComplete,

        /// <summary>
        /// Running miscellaneous tests.
        /// </summary>
        MiscellaneousTests,

        /// <summary>
        /// Testing is complete
        /// </summary>
        Complete,
    }
}
