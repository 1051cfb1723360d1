using System;

namespace ICSharpCode.SharpZipLib.Zip
{
    /// <summary>
    /// Delegate invoked during <see cref="ZipFile.TestArchive(bool,TestStrategy,ZipTestResultHandler)">testing</see> if supplied
    /// indicating current progress and status.
    /// </summary>
    public delegate void ZipTestResultHandler(TestStatus status, string message);
}
