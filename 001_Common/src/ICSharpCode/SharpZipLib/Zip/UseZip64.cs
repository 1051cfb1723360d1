namespace ICSharpCode.SharpZipLib.Zip
{
    /// <summary>
    /// The options for creating a Zip file.
    /// </summary>
    public enum UseZip64
    {
        /// <summary>
        /// Zip64 will not be forced on entries during processing.
        /// </summary>
        /// <remarks>An entry can have this overridden if required <see cref="ZipEntry.ForceZip64"></see></remarks>
        Off,
        /// <summary>
        ///  Zip64 will always be used.
        /// </summary>
        /// <remarks>
        /// This option is useful when creating Zip archives of a known size that exceed 4GB <br/>
        /// It can also be used when files are stored to a backing store that is not seekable <br/>
        /// because Zip64 can avoid writing back size values.
        /// </remarks>
        On,
        /// <summary>
        /// Zip64 will be used when needed such as for an <see cref="UncompressedSize">entry size</see>
        /// </summary>
        /// becoming larger than <see cref="uint.MaxValue"/> or the size of the archive exceeds this limit.
        ///  or the entry was added to the archive using a dynamic source.
        Dynamic,
    }
}
