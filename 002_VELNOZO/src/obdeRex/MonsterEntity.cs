/*
 * Changes how a MoveableEntity closes in on its target entity, using two optional radii measured
 * from the monster with Distance2D. With a place radius, the monster heads for a random point near
 * the target while outside that radius. Inside the forbidden radius it heads for an edge point,
 * and otherwise it heads for the target itself. With only a forbidden radius, it stops while
 * inside that radius. Targets are re-chosen every m_CheckStep seconds, while movement runs every
 * frame. EnablePlaceCheck sets the radii and tracks the GUID in a shared static list, which
 * despawning clears along with the other fields.
 */
using Common;
using System.Collections.Generic;
using UnityEngine;

namespace obdeRex
{
    public class MonsterEntity : MoveableEntity
    {
        /// <summary>
        /// Shared by every MonsterEntity. It holds the GUIDs of monsters given a positive place
        /// radius, each at most once.
        /// </summary>
        protected static List<int> m_PlaceList = new List<int>();
        protected float m_PlaceAreaOffset;
        protected float m_ForbiddenAreaOffset;
        protected float m_CheckStep = 0.1f;

        /// <summary>
        /// A countdown to the next re-pick. A value of 0 makes the next update choose a target at
        /// once.
        /// </summary>
        protected float m_CurCheckStep;
        protected Vector3 m_TargetPos;

        public override void OnDespawn()
        {
            m_PlaceAreaOffset = 0.0f;
            m_ForbiddenAreaOffset = 0.0f;
            m_CheckStep = 0.1f;
            m_CurCheckStep = 0.0f;
            m_TargetPos = Vector3.zero;
            RemoveByPlaceList();
            base.OnDespawn();
        }

        protected override void MoveToPositionUpdate()
        {
            //大小环博弈
            if (m_PlaceAreaOffset > 0)
            {
                // The countdown resets to the full step rather than carrying the overshoot. With a
                // step of 0.1 and 0.016 s frames, it falls to -0.012 on the seventh frame, so a
                // new point is picked every seventh frame.
                m_CurCheckStep -= Time.deltaTime;
                if (m_CurCheckStep <= 0)
                {
                    m_CurCheckStep = m_CheckStep;
                    var orginPos = m_TargetEntity.ThisTransform.position;
                    if (!IsPlaceOffset(orginPos, m_PlaceAreaOffset))//不在小环里面
                    {
                        // A new random point is drawn at each check while the monster stays
                        // outside the place radius.
                        var pos = RandomOffsetPoint(orginPos, m_PlaceAreaOffset);
                        m_TargetPos = pos;
                    }
                    else
                    {
                        if (m_ForbiddenAreaOffset > 0 && IsPlaceOffset(orginPos, m_ForbiddenAreaOffset))
                        {
                            // The point lies at the forbidden distance from the target, along the
                            // direction toward the monster, which pushes the monster back out to
                            // the ring.
                            m_TargetPos = GetZAxisEdgePosition(orginPos, ThisTransform.position, m_ForbiddenAreaOffset);
                        }
                        else//在小环内
                        {
                            m_TargetPos = orginPos;
                        }
                    }
                }
                ThisTransform.position = Vector3.MoveTowards(ThisTransform.position, m_TargetPos, MoveSpeed * Time.deltaTime);
            }
            //大环
            else if (m_ForbiddenAreaOffset > 0)
            {
                m_CurCheckStep -= Time.deltaTime;
                if (m_CurCheckStep <= 0)
                {
                    m_CurCheckStep = m_CheckStep;
                    var orginPos = m_TargetEntity.ThisTransform.position;
                    if (IsPlaceOffset(orginPos, m_ForbiddenAreaOffset))
                    {
                        // With only a forbidden radius, the monster's own position becomes the
                        // goal, so it stays still until a later check finds it outside.
                        m_TargetPos = ThisTransform.position;
                    }
                    else
                    {
                        m_TargetPos = orginPos;
                    }
                }
                ThisTransform.position = Vector3.MoveTowards(ThisTransform.position, m_TargetPos, MoveSpeed * Time.deltaTime);
            }
            //原始
            else
            {
                // With neither radius set, the monster chases the target's live position every
                // frame without re-pick timing.
                ThisTransform.position = Vector3.MoveTowards(ThisTransform.position, m_TargetEntity.ThisTransform.position, MoveSpeed * Time.deltaTime);
            }
        }

        /// <summary>
        /// 判断目标位置是否在偏移内
        /// </summary>
        /// <param name="pos"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        protected bool IsPlaceOffset(Vector3 pos, float offset)
        {
            return AirEntityManager.Distance2D(this, pos) <= offset;
        }

        /// <summary>
        /// 计算目标周围的随机偏移坐标
        /// </summary>
        /// <param name="pos"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        protected Vector3 RandomOffsetPoint(Vector3 pos, float offset)
        {
            // The x and z offsets are drawn independently, so the point lies in a square, not a
            // circle. With offset 2, a corner can be about 2.83 away.
            var xOffset = Random.Range(-offset, offset);
            var zOffset = Random.Range(-offset, offset);
            // The result keeps the target's y.
            return pos + new Vector3(xOffset, 0.0f, zOffset);
        }

        public void EnablePlaceCheck(float step, float placeArea, float forbiddenArea)
        {
            m_PlaceAreaOffset = placeArea;
            m_ForbiddenAreaOffset = forbiddenArea;
            m_CheckStep = step;
            // A non-positive place radius removes this monster from the list, but a positive
            // forbidden radius still takes effect.
            if (placeArea > 0.0f)
            {
                if (!m_PlaceList.Contains(GUID))
                {
                    m_PlaceList.Add(GUID);
                }
                // Zeroing the countdown makes the next MoveToPositionUpdate pick a target right
                // away.
                m_CurCheckStep = 0.0f;
            }
            else
            {
                m_PlaceList.Remove(GUID);
            }
        }

        protected void RemoveByPlaceList()
        {
            m_PlaceList.Remove(GUID);
        }

        /// <summary>
        /// 计算目标周围的边缘坐标
        /// </summary>
        /// <param name="startPos"></param>
        /// <param name="endPos"></param>
        /// <param name="distance"></param>
        /// <returns></returns>
        public Vector3 GetZAxisEdgePosition(Vector3 startPos, Vector3 endPos, float distance)
        {
            var direction = endPos - startPos;
            // Angle is measured from forward about up, so x takes its sine and z its cosine.
            var angle = AirEntityManager.SignedAngle(Vector3.forward, direction, Vector3.up) * Mathf.Deg2Rad;
            // With startPos (0,0,0), distance 2 and an angle of 0, the point is (0,0,2) before
            // clamping.
            var xPos = startPos.x + distance * Mathf.Sin(angle);
            var zPos = startPos.z + distance * Mathf.Cos(angle);
            // The result is passed through the map manager's camera clamp, so it may end up closer
            // than the given distance.
            return SharedSingletonBehaviour<AirMapManager>.Instance.GetCameraClampPos(new Vector3(xPos, startPos.y, zPos));
        }
    }
}
