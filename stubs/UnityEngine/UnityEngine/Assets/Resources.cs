// Stand-in for UnityEngine.Resources: the unloading calls (the game loads nothing through Resources).

namespace UnityEngine
{
    public static partial class Resources
    {
        // The stand-in's assets hold nothing beyond their managed data, so there is nothing to free.
        public static void UnloadAsset(Object assetToUnload)
        {
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            var op = new AsyncOperation();
            op.Begin();
            return op;
        }
    }
}
