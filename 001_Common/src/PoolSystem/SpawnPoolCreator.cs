using UnityEngine;

namespace PoolSystem
{
    /// <summary>
    /// Layer of abstraction for creating SpawnPools and PrefabPools. This facilitates customization of
    /// these classes when auto-generating SpawnPools.
    /// </summary>
    public class SpawnPoolCreator
    {
        /// <summary>
        /// The PrefabPoolCreator to use for the given PrefabPoolType.
        /// </summary>
        /// <param name="poolType">The type of PrefabPool to look for.</param>
        public virtual PrefabPoolCreator GetPrefabPoolCreator(PrefabPoolType poolType)
        {
            // The base ignores poolType and always returns the plain PrefabPool handler. A
            // subclass overrides this method to give a different PrefabPool type for some values.
            return CreatePrefabPool;
        }

        /// <summary>
        /// The PooledAssetCreator to use for the given PooledAssetType.
        /// </summary>
        public virtual PooledAssetCreator GetPooledAssetCreator(PooledAssetType assetType)
        {
            // assetType is ignored here as well, so every asset type gets the base PooledAsset
            // handler unless a subclass overrides this.
            return CreatePooledAsset;
        }


        /// <summary>
        /// Creation handler for a PrefabPool.
        /// </summary>
        /// <param name="newPrefab">The prefab that will be cloned.</param>
        /// <returns>A new PrefabPool instance.</returns>
        public static PrefabPool CreatePrefabPool(Transform newPrefab)
        {
            // These static handlers have the parameter shapes the two Get methods expect, so a
            // subclass can return them, or its own methods, from those overrides.
            return new PrefabPool( newPrefab );
        }

        /// <summary>
        /// Creation handler for a NOOPPrefabPool.
        /// </summary>
        /// <param name="newPrefab">The prefab that will be cloned.</param>
        /// <returns>A new NOOPPrefabPool instance.</returns>
        public static NOOPPrefabPool CreateNOOPPrefabPool(Transform newPrefab)
        {
            return new NOOPPrefabPool( newPrefab );
        }

        /// <summary>
        /// Creation handler for a PooledAsset (base).
        /// </summary>
        /// <param name="pool">The SpawnPool containing the new PooledAsset.</param>
        /// <param name="asset">The asset to be contained in the new PooledAsset.</param>
        /// <returns>A new PooledAsset instance.</returns>
        public static PooledAsset CreatePooledAsset(SpawnPool pool, Component asset)
        {
            return PooledAsset.Create<PooledAsset>(pool, asset);
        }
    }

}
