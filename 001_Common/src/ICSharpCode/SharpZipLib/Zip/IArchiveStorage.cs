using System;
using System.IO;
using ICSharpCode.SharpZipLib.Core;


namespace ICSharpCode.SharpZipLib.Zip
{
    /// <summary>
    /// This interface is used to handle temporary storage of a file when updating.
    /// </summary>
    public interface IArchiveStorage
    {
        /// <summary>
        /// Get the <see cref="FileUpdateMode"/> to apply.
        /// </summary>
        FileUpdateMode UpdateMode { get; }

        /// <summary>
        /// Get the stream to use for temporary storage.
        /// </summary>
        /// <returns>Returns a temporary output <see cref="Stream"/> to use for storage.</returns>
        Stream GetTemporaryOutput();

        /// <summary>
        /// Convert a temporary output stream to a final stream.
        /// </summary>
        /// <returns>Returns the final output <see cref="Stream"/> to use for storage.</returns>
        Stream ConvertTemporaryToFinal();

        /// <summary>
        /// Make a temporary copy of a stream.
        /// </summary>
        /// <param name="stream">The <see cref="Stream"/> to copy.</param>
        /// <returns>Returns a <see cref="Stream"/> that is the temporary copy.</returns>
        Stream MakeTemporaryCopy(Stream stream);

        /// <summary>
        /// Return a stream suitable for performing direct updates on the original source.
        /// </summary>
        /// <param name="stream">The current stream.</param>
        /// <returns>Returns a stream suitable for direct updating.</returns>
        /// <remarks>If the <paramref name="stream"/> passed is not null it is the callers
        /// responsibility to dispose of it.</remarks>
        Stream OpenForDirectUpdate(Stream stream);

        /// <summary>
        /// Disposes this instance.
        /// </summary>
        void Dispose();
    }
}
