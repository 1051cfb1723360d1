/*
 * A pooled asset for effects that makes sure a ParticleSystemController is on the object and
 * caches attach runtime components before base creation.
 */
using UnityEngine;

namespace PoolSystem
{
    public class EffectPooledAsset : PooledAsset
    {
        protected enum eAnimatorHashInfo
        {
            eNone,
            eOK,
            eNOHash
        }

        private ParticleSystem[] m_ParticleSystemCache;

        protected override void OnCreate(SpawnPool pool)
        {
            // The controller is added only when missing, so a prefab that already has one keeps
            // its own.
            if (!gameObject.GetComponent<EffectSystem.ParticleSystemController>())
            {
                gameObject.AddComponent<EffectSystem.ParticleSystemController>();
            }
            CacheAttachRuntimeComponent();
            base.OnCreate(pool);
        }
    }
}
