namespace ICSharpCode.SharpZipLib.Core
{
    /// <summary>
    /// An interface for obtaining the entry name for objects within an archive.
    /// </summary>
    /// <remarks>Using interfaces for this purpose allows the consumer
    /// of archive classes to provide a completely different implementation.</remarks>
    /// <seealso cref="ICSharpCode.SharpZipLib.Tar.TarArchive"/>
    /// <seealso cref="ICSharpCode.SharpZipLib.Zip.ZipFile"/>
    public interface INameTransform
    {
        /// <summary>
        /// Given a file name determine the name to be used within an archive.
        /// </summary>
        /// <param name="name">The name to transform.</param>
        /// <returns>The transformed file name.</returns>
        string TransformFile(string name);

        /// <summary>
        /// Given a directory name determine the name to be used within an archive.
        /// </summary>
        /// <param name="name">The name to transform.</param>
        /// <returns>The transformed directory name.</returns>
        string TransformDirectory(string name);
    }
}
