// Stand-in for UnityEngine.Caching, Unity's cache of downloaded bundles. The stand-in keeps no such
// cache: it is always ready and there is nothing to clear.
namespace UnityEngine
{
    public static partial class Caching
    {
        public static bool ready { get { return true; } }

        public static bool ClearCache()
        {
            return true;
        }
    }
}
