namespace CustomCloud
{
    /// <summary>
    /// State of one cloud region, sent by scripts as a number in the high 16 bits of a sub state;
    /// CloudSubMask uses it as the index of its StateColor.
    /// </summary>
    public enum CloudState
    {
    }
}
