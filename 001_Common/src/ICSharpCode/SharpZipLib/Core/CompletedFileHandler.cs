namespace ICSharpCode.SharpZipLib.Core
{
    /// <summary>
    /// The delegate invoked on completion of file processing in scanning process..
    /// </summary>
    public delegate void CompletedFileHandler(object sender, ScanEventArgs e);
}
