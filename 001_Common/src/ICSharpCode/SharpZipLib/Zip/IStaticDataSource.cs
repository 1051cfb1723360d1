using System.IO;

namespace ICSharpCode.SharpZipLib.Zip
{
    /// <summary>
    /// Represents a source of data capable of returning
    /// a Stream to read data from
    /// </summary>
    public interface IStaticDataSource
    {
        /// <summary>
        /// Gets a <see cref="Stream">stream</see> to use for entry data.
        /// </summary>
        /// <returns>An input <see cref="Stream"/> containing data.</returns>
        Stream GetSource();
    }
}
