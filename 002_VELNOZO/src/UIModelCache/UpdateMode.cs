namespace UIModelCache
{
    /// <summary>
    /// Update modes given to an actor as a number (IActor.SetUpdateMode). A cached model's actor
    /// is updated by hand while it renders into its texture, so it updates nothing by itself
    /// (the skeleton's "nothing" mode).
    /// </summary>
    public static class UpdateMode
    {
        public const int UpdateManully = 0;
    }
}
