/*
 * Maps pool-type and asset-type enums to factory delegates. STACK and NOOP both get the no-op
 * prefab pool and EVENT gets CreatePrefabPool; EFFECT and ATTACHMENT build their own PooledAsset
 * subclasses and NORMAL uses the base factory.
 */
using UnityEngine;

namespace PoolSystem
{
    public class SpawnPoolCreatorSIM : SpawnPoolCreator
    {
        public override PrefabPoolCreator GetPrefabPoolCreator(PrefabPoolType poolType)
        {
            switch (poolType)
            {
                case PrefabPoolType.STACK:
                    // STACK shares the no-op factory with NOOP.
                    return SpawnPoolCreator.CreateNOOPPrefabPool;
                case PrefabPoolType.EVENT:
                    return SpawnPoolCreator.CreatePrefabPool;
                case PrefabPoolType.NOOP:
                    return SpawnPoolCreator.CreateNOOPPrefabPool;
                default:
                    // An unmatched enum value gives null, so the caller gets no creator.
                    return null;
            }
        }

        public override PooledAssetCreator GetPooledAssetCreator(PooledAssetType assetType)
        {
            switch (assetType)
            {
                case PooledAssetType.EFFECT:
                    // Effect assets become EffectPooledAsset, which adds a
                    // ParticleSystemController on creation.
                    return CreateEffectPooledAsset;
                case PooledAssetType.NORMAL:
                    return SpawnPoolCreator.CreatePooledAsset;
                case PooledAssetType.ATTACHMENT:
                    return CreateAttachmentPooledAsset;
                default:
                    return null;
            }
        }

        protected static PooledAsset CreateEffectPooledAsset(SpawnPool pool, Component asset)
        {
            return PooledAsset.Create<EffectPooledAsset>(pool, asset);
        }

        protected static PooledAsset CreateAttachmentPooledAsset(SpawnPool pool, Component asset)
        {
            return PooledAsset.Create<AttachmentPooledAsset>(pool, asset);
        }

        protected static PooledAsset CreatePrefabPool(SpawnPool pool, Component asset)
        {
            return PooledAsset.Create<PooledAsset>(pool, asset);
        }
    }
}
