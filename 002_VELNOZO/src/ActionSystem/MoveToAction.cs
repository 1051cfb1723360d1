/*
 * Slides the entity's transform in local space along Direction at MoveSpeed units per second until
 * Distance has been covered, then reports Success. ReadActionData fills speed, distance and
 * direction in that fixed order. OnAwake zeroes the progress and caches the transform, and OnStart
 * records the starting local position.
 */
using UnityEngine;

namespace ActionSystem
{
    public class MoveToAction : Action
    {
        public Vector3 Direction = Vector3.forward;
        public float MoveSpeed;
        public float Distance;

        private bool m_Failed = false;
        protected Transform m_Transform;
        protected Vector3 m_OrgPosition;
        protected float m_CurMove;

        public override ActionType typeid =>  ActionType.MoveTo;

        public override void ReadActionData(ActionData data)
        {
            base.ReadActionData(data);
            MoveSpeed = data.ReadFloat();
            Distance = data.ReadFloat();
            Direction = data.ReadVector3();
        }

        protected override void OnAwake()
        {
            m_CurMove = 0;
            m_Transform = m_IEntity.GetGameObject().transform;
        }

        protected override void OnStart()
        {
            m_OrgPosition = m_Transform.localPosition;
        }

        protected override ActionStatus OnUpdate()
        {
            // Example: MoveSpeed 2, Distance 1.5 and 0.5 s frames give progress 1 and then 2,
            // which is clamped to 1.5 and ends the move on the second frame. Direction is not
            // normalized, so the actual displacement scales with its length.
            float _Delta = MoveSpeed * Time.deltaTime;
            m_CurMove += _Delta;
            ActionStatus status = ActionStatus.Running;

            if (m_CurMove > Distance)
            {
                m_CurMove = Distance;
                status = ActionStatus.Success;
            }
            m_Transform.localPosition = m_OrgPosition + m_CurMove * Direction;

            return status;
        }

        protected override void OnEnd()
        {
        }

        protected override void OnActionRunnerComplete()
        {
        }
    }
}
