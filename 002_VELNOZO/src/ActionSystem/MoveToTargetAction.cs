/*
 * Moves the entity in world space from its position at start to one of two targets: the position
 * in variable slot 0, or the position it had when awakened. The move takes as long as that
 * distance needs at MoveSpeed. Positions are linearly interpolated each tick and snapped exactly
 * onto the target on completion. When RestorePos is set, the entity jumps back to its awake-time
 * position once the whole runner completes.
 */
using EntitySystem;
using UnityEngine;

namespace ActionSystem
{
    public class MoveToTargetAction : Action
    {
        /// <summary>
        /// free move target position
        /// </summary>
        public Vector3 TargetPos
        {
            get { return GetSharedVariable<Vector3>(0); }
            set { SetSharedVariable(0, value); }
        }

        public float MoveSpeed;
        public bool ReturnOrgPos;
        public bool RestorePos;

        private bool m_Failed = false;
        protected Transform m_Transform;
        protected Vector3 m_OrgPosition;
        protected Vector3 m_TargetPosition;
        protected Vector3 m_StartPos;
        protected float m_MoveTime;
        protected float m_CurTime;

        public override ActionType typeid =>  ActionType.MoveToTarget;

        public override void ReadActionData(ActionData data)
        {
            base.ReadActionData(data);
            MoveSpeed = data.ReadFloat();
            ReturnOrgPos = data.ReadBool();
            RestorePos = data.ReadBool();
        }

        protected override void OnAwake()
        {
            m_Transform = m_IEntity.GetGameObject().transform;
            // Captured at awake, not at start, so ReturnOrgPos and RestorePos both refer to where
            // the entity stood when the runner bound this action.
            m_OrgPosition = m_Transform.position;
        }

        protected override void OnStart()
        {
            m_StartPos = m_Transform.position;
            if (ReturnOrgPos)
            {
                m_TargetPosition = m_OrgPosition;
            }
            else
            {
                m_TargetPosition = TargetPos;
            }
            // Example: 10 units at MoveSpeed 5 gives 2 seconds. A MoveSpeed of 0 yields an
            // infinite or NaN duration, and the elapsed-time comparison in OnUpdate then never
            // succeeds.
            m_MoveTime = Vector3.Distance(m_StartPos, m_TargetPosition) / MoveSpeed;
            m_CurTime = 0;
        }

        protected override ActionStatus OnUpdate()
        {
            m_CurTime += Time.deltaTime;
            if (m_CurTime > m_MoveTime)
            {
                m_CurTime = m_MoveTime;
                m_Transform.position = m_TargetPosition;
                return ActionStatus.Success;
            }
            else
            {
                // At 0.5 s into a 2 s move the interpolation factor is 0.25, a quarter of the way
                // along.
                m_Transform.position = Vector3.Lerp(m_StartPos, m_TargetPosition, m_CurTime / m_MoveTime);
            }
            return ActionStatus.Running;
        }

        protected override void OnEnd()
        {
        }

        protected override void OnActionRunnerComplete()
        {
            if (RestorePos)
            {
                m_Transform.position = m_OrgPosition;
            }
        }

    }
}
