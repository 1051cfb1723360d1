/*
 * Moves this transform along a ballistic arc. OnStart tilts Direction upward by Angle degrees and
 * scales it by Power. Each OnUpdate then adds that constant velocity plus a vertical velocity of
 * Gravity times the elapsed time, and the task succeeds once the world y drops below zero.
 */
using System;
using UnityEngine;
namespace BehaviorDesigner.Runtime.Tasks
{
    public class ProjectileTransform : Action
    {
        public float Power = 10f;
        public float Angle = 45f;
        private Vector3 GravitySpeed = Vector3.zero;
        public float Gravity = -10f;

        Vector3 MoveSpeed;
        float dTime;
        public SharedVector3 Direction;
        public override void OnStart()
        {
            GravitySpeed = Vector3.zero;
            dTime = 0;

            Vector3 mdirection = Direction.Value;
            Vector3 axis = Vector3.Cross(mdirection, Vector3.up);
            MoveSpeed = Quaternion.AngleAxis(Angle, axis) * mdirection * Power;
        }
        public override TaskStatus OnUpdate()
        {
            // dTime grows before it is used, so after 0.5 s with Gravity -10 the downward speed is
            // 5.
            GravitySpeed.y = Gravity * (dTime += Time.deltaTime);
            transform.position += MoveSpeed * Time.deltaTime;
            transform.position += GravitySpeed * Time.deltaTime;
            if (transform.position.y < 0)
                return TaskStatus.Success;
            return TaskStatus.Running;

        }
        public override void OnDrawGizmos()
        {
        }
    }
}
