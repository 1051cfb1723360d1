/*
 * Default reactions to an effect's movement events. Register wires the move's collision and
 * timeout callbacks, but only those the move declares, to OnMovementEnd. Each reaction puts the
 * owning EffectObject to sleep with detaching. OnDetach drops the owner reference.
 */
using Common;
using UnityEngine;
namespace EffectSystem
{
    public class EffectMovementEventHandler
    {
        protected EffectObject m_Owner;

        public EffectMovementEventHandler(EffectObject o)
        {
            m_Owner = o;
        }
        public virtual void OnTimeout(Vector3 pos)
        {
            m_Owner.RequestSleep(true);
        }
        public virtual void OnDetach()
        {
            m_Owner = null;
        }
        public virtual void OnMovementEnd(Vector3 v)
        {
            m_Owner.RequestSleep(true);
        }
        public virtual void OnCollision(Vector3 pos)
        {
            m_Owner.RequestSleep(true);
        }

        public virtual void Register(EffectMoveBase move)
        {
            if (move.HasCollisionEvent)
            {
                move.onCollision = OnMovementEnd;
            }
            if (move.HasTimeoutEvent)
            {
                move.onTimeout = OnMovementEnd;
            }

        }
    }
}
