/*
 * Lazily created singleton that reports free device memory and runs an immediate cleanup. The
 * cleanup first culls despawned pool objects, then forces an asset unload through
 * ReleaseAssetController.
 */
using Device;
using PoolSystem;
using UnityEngine;

public class AssetClearController
{
    private static AssetClearController mInstance;

    public static AssetClearController Instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new AssetClearController();
            }
            return mInstance;
        }
    }

    public float GetSystemRemainMemory()
    {
        // Divides the native free-RAM reading by 1024*1024; callers compare the result with
        // thresholds in megabytes.
        return PhoneNativeHelperManager.Instance.GetRAMFreeSpace()/(1024 * 1024);//Mb
    }

    public void ClearAssetImmediate(int cullCountInPool, bool cullSelf, string[] cullSelfPoolNames)
    {
        // Culling runs first so that assets held only by culled pool objects are already
        // unreferenced when the unload starts. A ReleaseAssetController must have woken first,
        // since its Instance is used without a null check.
        ClearDespawned(cullCountInPool, cullSelf, cullSelfPoolNames);
        ReleaseAssetController.Instance.ForceReleaseAsset();
    }

    private void ClearDespawned(int cullCount, bool cullSelf, string[] cullSelfPoolNames)
    {
        PoolManager.ForceClearDespawned(cullCount, cullSelf, cullSelfPoolNames);
    }
}
