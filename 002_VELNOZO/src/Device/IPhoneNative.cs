namespace Device
{
    /// <summary>
    /// What the device tells about itself: storage and memory sizes, identity, versions and model.
    /// </summary>
    public interface IPhoneNative
    {
        long GetROMTotalSpace();

        long GetROMFreeSpace();

        long GetRAMTotalSpace();

        long GetRAMFreeSpace();

        string GetIMEI();

        string GetVersion();

        string GetSystemVersion();

        string GetDeviceBrand();

        string GetSystemModel();

        int GetAPILevel();
    }
}
