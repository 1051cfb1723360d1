using AssetBundleSystem.Loader;

namespace AssetBundleSystem
{
    /// <summary>
    /// Named load priorities for asset bundle requests.
    /// </summary>
    public static class AssetBundle_Priority_Defines
    {
        public const eABLoadPriority Priority_Middle = eABLoadPriority.eMid;
    }
}
