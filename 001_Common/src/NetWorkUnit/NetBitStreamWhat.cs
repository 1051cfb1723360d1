namespace NetWorkUnit
{
    /// <summary>
    /// Offsets in a packet's body, for NetBitStream.Seek. Header is where the payload starts in a
    /// packet being sent: past its series (int), system id and message id (a byte each), so that a
    /// sent packet put back into the receive queue (NetworkHelper.SendSelf) reads as a received one.
    /// </summary>
    public static class NetBitStreamWhat
    {
        public const int Header = 6;
    }
}
