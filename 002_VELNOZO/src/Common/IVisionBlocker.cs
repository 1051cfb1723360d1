namespace Common
{
    /// <summary>
    /// Something that can hide what stands behind it: VisionBlockerDetector calls Block when a
    /// ray from the camera hits it and UnBlock when it no longer does.
    /// </summary>
    public interface IVisionBlocker
    {
        void Block(int hittedLayer);

        void UnBlock();
    }
}
