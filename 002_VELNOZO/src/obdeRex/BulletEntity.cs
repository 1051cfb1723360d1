/*
 * A MoveableEntity that skips its per-frame update while the game is paused. After the base
 * respawn logic, it sets m_MoveDistance back to zero, so a reused bullet starts from zero.
 */
using UnityEngine;

namespace obdeRex
{
    public class BulletEntity : MoveableEntity
    {
        protected override void Awake()
        {
            base.Awake();
        }

        protected override void Update()
        {
            if (IsPauseTime)
            {
                return;
            }
            base.Update();
        }

        public override void OnRespawn()
        {
            base.OnRespawn();
            m_MoveDistance = 0f;
        }

        public override void OnDespawn()
        {
            base.OnDespawn();
        }
    }

}
