/*
 * NavMesh helpers for checking whether a straight walk between two points stays on the navigation
 * mesh, plus an angle range conversion.
 */
using UnityEngine;
using UnityEngine.AI;

namespace Common
{
    public class PhysicsUtil
    {
        public const float RayHeight = 200f;
        public const float RayDistance = 400f;
        public const float sMinDistance2Edge = 0.05f;
        public const float sValidDistance2Edge = 0.02f;
        public const float SampleRange = 0.25f;

        //计算出从出发点到目标点不会碰撞的点
        public static bool IsTwoPointConnected(Vector3 srcPos, Vector3 endPos, out Vector3 result, float validDistance2Edge = sValidDistance2Edge, float minObstacleDistance = sMinDistance2Edge)
        {
            NavMeshHit hit;
            bool ret = StraightLineCast(srcPos, endPos, out hit, validDistance2Edge, minObstacleDistance);
            result = hit.position;
            return ret;
        }

        //当前位置出发到目标点是都能直线行走，在寻路上不可达斜坡做特殊设置，不释放直线行走的技能
        public static bool StraightLineCast(Vector3 srcPos, Vector3 targetPos, out NavMeshHit hit, float validDistance2Edge = sValidDistance2Edge, float minObstacleDistance = sMinDistance2Edge)
        {
            // NavMesh.Raycast returns true when an edge blocks the line; the walk still counts as
            // usable unless that edge lies within validDistance2Edge of the start.
            if (NavMesh.Raycast(srcPos, targetPos, out hit, NavMesh.AllAreas))
            {
                if (hit.distance <= validDistance2Edge)
                    return false;

                if (hit.distance > minObstacleDistance)
                {
                    // Pulls the hit point back toward the start by about minObstacleDistance: with
                    // distance 2 and 0.05 the ratio is 0.025, moving 0.05 units. Hits between the
                    // two limits are kept as they are.
                    float ratio = minObstacleDistance / hit.distance;
                    hit.position = Vector3.Lerp(hit.position, srcPos, ratio);
                }

                return true;
            }

            // An unblocked cast still counts as failure when the hit mask is 0.
            if (hit.mask != 0)
                return true;

            return false;
        }

        public static float GetAngle(float angle)
        {
            //从-180到180转成0到360
            if (angle < 0)
            {
                // -90 becomes 270.
                return 360f + angle;
            }
            return angle;
        }
    }
}
