/*
 * eStatic is 0 and every other member is 1, so those compare equal.
 */
namespace PoolSystem
{
    public enum eCachedAssetGroupDynamicID
    {
        eStatic,
        eCommon = 1,
        eUIAsset = 1,
        eSound = 1,
        eEntityPart = 1,
        eCAGD_PLAYER = eEntityPart,
    }
}
