/*
 * Each frame that is not paused, moves the entity toward a bound target entity. Once the entity is
 * within the given offset (measured by Distance2D), it ends the move and passes its GUID to an
 * optional callback. BindDropTarget starts the move and StopMoveDrop clears every drop field.
 * Despawning clears the binding without calling back.
 */
using Common;
using UnityEngine;

namespace obdeRex
{
    public class DropEntity : MoveableEntity
    {
        protected System.Action<int> m_DropMoveAction;
        protected float m_DropOffset;


        protected override void Update()
        {
            if (IsPauseTime)
            {
                return;
            }

            // A handle of 0 means no target, and StopMoveDrop sets it back to 0.
            if (TargetEntityHandle > 0 && m_IsMoving)
            {
                // The step is MoveSpeed per second. At MoveSpeed 5 and a frame time of 0.02 s, the
                // entity moves 0.1 units toward the target.
                ThisTransform.position = Vector3.MoveTowards(ThisTransform.position, m_TargetEntity.ThisTransform.position, MoveSpeed * Time.deltaTime);
                if (AirEntityManager.Distance2D(this, m_TargetEntity.ThisTransform.position) <= m_DropOffset)
                {
                    OnMoveFinish();
                }
            }
        }

        public override void OnDespawn()
        {
            StopMoveDrop();
            base.OnDespawn();
        }

        public void BindDropTarget(int handle, float offset, System.Action<int> action = null)
        {
            var target = AirEntityManager.GetEntity(handle);
            // An unknown handle returns early and leaves any current binding as it was.
            if (target == null)
            {
                return;
            }
            m_TargetEntity = target;
            TargetEntityHandle = handle;
            m_DropOffset = offset;
            m_IsMoving = true;
            m_DropMoveAction = action;
        }

        protected void OnMoveFinish()
        {
            StopMoveDrop(true);
        }

        public void StopMoveDrop(bool call = false)
        {
            TargetEntityHandle = 0;
            m_IsMoving = false;
            m_TargetEntity = null;
            // The callback is taken and cleared before it is invoked, so it fires at most once per
            // binding even if it binds a new target.
            var action = m_DropMoveAction;
            m_DropMoveAction = null;
            m_DropOffset = 0.0f;
            if (call)
            {
                action?.Invoke(GUID);
            }
        }
    }
}
