using System;

namespace ICSharpCode.SharpZipLib.Core
{
    /// <summary>
    /// Delegate invoked during processing to allow checking for cancellation.
    /// </summary>
    public delegate void ProgressHandler(object sender, ProgressEventArgs e);
}
