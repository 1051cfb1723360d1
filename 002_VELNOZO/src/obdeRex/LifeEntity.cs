/*
 * A MoveableEntity whose respawn and despawn overrides only call the base versions.
 */
using Common;
using DG.Tweening;
using UnityEngine;

namespace obdeRex
{
    public class LifeEntity : MoveableEntity
    {

        public override void OnRespawn()
        {
            base.OnRespawn();
        }

        public override void OnDespawn()
        {
            base.OnDespawn();
        }

    }

}
