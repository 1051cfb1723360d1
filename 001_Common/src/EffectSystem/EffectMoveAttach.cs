/*
 * Keeps the effect attached to a target entity, copying its position each LateUpdate and also its
 * rotation when rotation is enabled. When the target becomes invalid, the action ends as a
 * timeout. Until LateUpdate runs, SetPositions only places the effect at the end point, and Run
 * only resets state.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;

namespace EffectSystem
{
    public class EffectMoveAttach : EffectMoveBase
    {
        //操作类型
        public override EffectMoveType ActionType
        {
            get { return EffectMoveType.eEffectMoveAttach; }
        }

        //是否跟踪
        public override bool IsTracing
        {
            get { return true; }
        }

        //是否有碰撞事件
        public override bool HasCollisionEvent
        {
            get { return true; }
        }

        //开始时候 调用
        public override void Run()
        {
            // Only resets state; all movement happens in LateUpdate.
            RunInit();
        }

        //发射参数
        public override void SetParams(List<int> args)
        {
            //是否更新朝向
            IsRotated = args[1] != 0;
        }

        //位置设定（创建特效最开始的 角色位置）
        public override void SetPositions(Vector3 StartPoint, Vector3 EndPoint)
        {
            // Initial placement before the target is followed.
            transform.position = EndPoint;
        }

        //帧更新
        private void LateUpdate()
        {
            // With no target the effect stays where it is and never ends by itself.
            if (m_Target == null)
            {
                return;
            }
            //对象有效
            if (m_Target.IsVaild)
            {
                //更新朝向
                if (IsRotated)
                {
                    // Runs in LateUpdate, after Update, so the target's movement this frame is
                    // already applied.
                    m_ThisTransform.SetPositionAndRotation(m_Target.cachedTransform.position, m_Target.cachedTransform.rotation);
                }
                else
                {
                    m_ThisTransform.position = m_Target.cachedTransform.position;
                }
            }
            else    //对象销毁，结束动画
            {
                // timeout = true routes to onTimeout rather than onCollision.
                EndOfAction(transform.position, true);
            }

        }

        // 用来调试方向
        private void OnDrawGizmos()
        {
            Gizmos.DrawRay(transform.position, m_Dir.normalized);
        }
    }
}
