using UnityEngine;

namespace PoolSystem
{
    /// <summary>
    /// creator for pooled assets
    /// asset == null when it creates a asset in code
    /// </summary>
    public delegate PooledAsset PooledAssetCreator(SpawnPool pool, Component asset);

    /// <summary>
    /// CreateByCode is the case where the creator gets a null asset.
    /// </summary>
    public enum PooledAssetType
    {
        GameObject,
        Effect,
        CreateByCode,
        Attachment,
        // The names of another naming scheme that callers use, each the type it names.
        NORMAL = GameObject,
        EFFECT = Effect,
        ATTACHMENT = Attachment,
    }
}
