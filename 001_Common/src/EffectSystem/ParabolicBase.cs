/*
 * Moves this object along a parabola from pointA to pointB. Fire places it at pointA and solves
 * the launch velocity, then Update adds gravity on the y axis each frame and turns the object to
 * face its motion.
 */
using UnityEngine;

namespace EffectSystem
{
    public class ParabolicBase : MonoBehaviour
    {
        public float time = 3;

        public float g = -10;

        public Transform pointA;

        public Transform pointB;

        Vector3 speed;

        Vector3 Gravity;

        Vector3 dir = new Vector3();

        float dTime =0.0f;

        Vector3 currentAngle;

        void Fire()
        {
            // The vertical speed is the average rise minus half of g times time, so gravity
            // cancels at the end: with no height change, time 3 and g -10, it is 15, and 15·3 −
            // 5·9 = 0.
            transform.position = pointA.position;

            //求出发射点的速度
            speed = new Vector3((pointB.position.x - pointA.position.x) / time, (pointB.position.y - pointA.position.y) / time - 0.5f * g * time, (pointB.position.z - pointA.position.z) / time);

            Gravity = Vector3.zero;

            dTime = 0;
        }

        void Update()
        {
            // dTime grows before use, so each step uses the velocity at the end of the frame and
            // arrival at pointB is approximate.
            Gravity.y = g * (dTime += Time.deltaTime);
            dir = speed + Gravity;
            transform.position += dir*Time.deltaTime;
            transform.rotation = Quaternion.LookRotation(dir.normalized);

        }

        public void OnDrawGizmos()
        {
            Gizmos.DrawRay(transform.position, dir.normalized);
        }
    }
}
