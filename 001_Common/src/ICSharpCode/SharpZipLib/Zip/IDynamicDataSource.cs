using System.IO;

namespace ICSharpCode.SharpZipLib.Zip
{
    /// <summary>
    /// Represents a source of data that can dynamically provide
    /// multiple Streams.
    /// </summary>
    public interface IDynamicDataSource
    {
        /// <summary>
        /// Gets a <see cref="Stream"/> to use for an entry.
        /// </summary>
        /// <param name="entry">The <see cref="ZipEntry"/> being added.</param>
        /// <param name="name">The name for data if known.</param>
        /// <returns></returns>
        Stream GetSource(ZipEntry entry, string name);
    }
}
