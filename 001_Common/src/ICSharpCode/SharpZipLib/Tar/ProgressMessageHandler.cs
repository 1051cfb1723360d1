namespace ICSharpCode.SharpZipLib.Tar
{
    /// <summary>
    /// The tar archive reader calls the delegate whenever a progress message is available.
    /// </summary>
    public delegate void ProgressMessageHandler(TarArchive archive, TarEntry entry, string message);
}
