/*
 * Every releaseIntervalTime seconds, asks the controller to search the pools for old prefabs and
 * clear releaseCount of them. This path bypasses the controller's release throttle. The timer is
 * reset before the search, and ResetAllChecker calls from other checkers also restart it.
 */
using PoolSystem;
using UnityEngine;

public class ReleasePoolAsset : ReleaseBase
{
    public float releaseIntervalTime = 300.0f; private float mTime;
    private int releaseCount = 1;
    public ReleasePoolAsset(bool isOn, float releaseTime,int count)
    {
        this.isOn = isOn;
        releaseIntervalTime = releaseTime;
        releaseCount = count;
    }
    public override void Init(ReleaseManagerFace face)
    {
        base.Init(face);
    }

    public override void Update(float deltaTime)
    {
        mTime += deltaTime;
        if (mTime > releaseIntervalTime)
        {
            ResetChecker();
            SearchOldAssetInPool();
        }
    }

    public override void ResetChecker()
    {
        mTime = 0f;
    }

    private void SearchOldAssetInPool()
    {
        face.releaseAssetController.SearchOldAssetInPool(releaseCount);
    }
}
