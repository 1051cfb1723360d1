using System;

namespace ICSharpCode.SharpZipLib.Core
{
    /// <summary>
    /// Delegate invoked when a file requires processing.
    /// </summary>
    public delegate void ProcessFileHandler(object sender, ScanEventArgs e);
}
