/*
 * A pooled asset for attachments that caches its attach runtime components before base creation
 * and, when needKillTween is set, kills tweens on respawn and despawn.
 */
using UnityEngine;

namespace PoolSystem
{
    public class AttachmentPooledAsset : PooledAsset
    {
        protected override void OnCreate(SpawnPool pool)
        {
            CacheAttachRuntimeComponent();
            base.OnCreate(pool);
        }

        protected override void Respawn()
        {
            if (needKillTween)
            {
                // Respawn clears the flag before killing tweens, while Despawn leaves it set.
                needKillTween = false;
                OnSpawnKillTween();
            }
            base.Respawn();
        }

        public override void Despawn()
        {
            if (needKillTween)
            {
                OnDespawnKillTween();
            }
            base.Despawn();
        }
    }
}
