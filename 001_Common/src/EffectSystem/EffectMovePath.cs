/*
 * Moves the effect along a multi-point path taken from a named ballistics config and, when a live
 * target was given, switches to homing partway. Callers must call SetPositions and SetTracing,
 * then Accept, then Run. Accept builds m_Path from configured offsets placed relative to the start
 * and end points and stores the ease, path type and trace ratio. Run starts a speed-based DOTween
 * move or path and converts the trace ratio into seconds. Update in eTween updates rotation and
 * counts time; past m_RealTraceT it kills the tween and, in eTrace, steers with PathUpdateRotation
 * and PathUpdateTrace. Without tracing, tween completion ends the action as a timeout; with
 * tracing, as a collision.
 */
using Common;
using DG.Tweening;
using EntitySystem;
using System;
using UnityEngine;

namespace EffectSystem
{
    /// <summary>
    /// 组合功能更加全面的单次运动
    /// </summary>
    public class EffectMovePath : EffectMoveBase
    {
        public Ease m_EaseFunc = Ease.Linear;
        public PathType m_PathType = PathType.Linear;
        /// <summary>
        /// World-space points built by Accept; the first sits at the start point and the last at
        /// the end point, each plus its rotated offset.
        /// </summary>
        public Vector3[] m_Path;                                                // 绘制出来的轨迹
        /// <summary>
        /// m_Forward is the start-to-end direction flattened to the horizontal plane.
        /// </summary>
        public Vector3 m_StartPosition, m_EndPosition, m_Forward;               // 初始的起始终止位置记录
        /// <summary>
        /// m_TraceT is the share of the straight distance flown before homing; m_RealTraceT is that
        /// share in seconds.
        /// </summary>
        public float m_RealTraceT, m_TraceT;                                    // 计划时间参数
        /// <summary>
        /// True only after SetTracing received a valid target; it decides both the event kind and
        /// whether homing happens.
        /// </summary>
        public bool m_Tracing;
        private float m_TimePassed;

        /// <summary>
        /// Both properties depend on m_Tracing, so they are only meaningful after SetTracing.
        /// </summary>
        public override bool HasCollisionEvent
        {
            get { return m_Tracing; }
        }

        public override bool IsTracing
        {
            get { return m_Tracing; }
        }

        public override EffectMoveType ActionType
        {
            get
            {
                return EffectMoveType.eEffectMovePath;
            }
        }

        public void Initialize(int count)
        {

        }

        public override void SetPositions(Vector3 StartPoint, Vector3 EndPoint)
        {
            m_StartPosition = StartPoint;
            m_EndPosition = EndPoint;
        }

        public override void SetTracing(IGameEntityPtr t)
        {
            // 如果目标不存在，退化到不跟踪
            if (!WeakPtrUtils.IsValid(t))
            {
                // An invalid target turns homing off but leaves any earlier m_Target in place.
                m_Tracing = false;
                return;
            }
            m_Target = t;
            IGameEntityPtr entityColl = m_Target;
            // Unlike the base class, this reads hitMassCenter without checking for a collider.
            m_TracePosition = entityColl.hitMassCenter;

            m_Tracing = true;
        }

        // 配置内含转换完毕的travel.x,y,z坐标
        public override void Accept(EffectBallisticsConfig config, int index)
        {
            if (index >= config.Paths.Length)
            {
                index = UnityEngine.Random.Range(0, config.Paths.Length);
            }
            var path = config.Paths[index];
            int len = path.Points.Length;

            m_Config = config;
            m_PathConfig = path;


            // The array is reused when the configured point count matches and reallocated
            // otherwise.
            if (m_Path == null)
            {
                m_Path = new Vector3[len];
            }
            else if (m_Path.Length != len)
            {
                m_Path = new Vector3[len];
            }

            // 临时方向向量,  把y约束到水平方向, 规避仰角带来的偏移
            m_Forward = (m_EndPosition - m_StartPosition).normalized;
            m_Forward.y = 0;
            m_Forward = m_Forward.normalized;

            // Turns config offsets, written with +Z as forward, into world space facing the
            // target; a yaw-only rotation keeps an offset's up component vertical.
            Quaternion rot = Quaternion.LookRotation(m_Forward);

            // 排列配置坐标
            m_Path[0] = m_StartPosition + rot * path.Points[0];

            int Last = m_Path.Length - 1;
            // Interior points lie on the start-end line at Weights[i] plus the rotated offset,
            // e.g. weight 0.5 with offset (0,2,0) sits 2 units above the midpoint. With two points
            // the loop does nothing, and Weights needs an entry for every point.
            for (int i = 1; i < m_Path.Length - 1; i++)
            {
                m_Path[i] = Vector3.Lerp(m_StartPosition, m_EndPosition, path.Weights[i]) + rot * path.Points[i];
            }

            m_Path[Last] = m_EndPosition + rot * path.Points[Last];

            SupportRotation = path.IsRotated;
            // Only stores these values; movement starts in Run.
            RunMoveAction(path.EaseFunc, path.PathType, path.TraceT);
        }

        // 开始逻辑前初始化
        protected override void RunInit()
        {
            m_Step = MoveStep.eTween;
            IsOnCollided = false;
            enabled = true;
            // Same as the base RunInit, but kills tweens through the cached transform.
            m_ThisTransform.DOKill();
        }

        public void RunMoveAction(Ease EaseFunc, PathType PathType, float TraceT)
        {
            // 用到的参数,加速策略、路径策略和跟踪时间比
            m_EaseFunc = EaseFunc;
            m_PathType = PathType;
            m_TraceT = TraceT;
        }

        private void TweenTwoPoints()
        {
            //两点DoTween
            transform.transform.position = m_Path[0];
            LastPosition = m_Path[0];
            // Speed-based, so Speed is units per second; the end point's offset is kept.
            m_ThisTransform.DOMove(m_Path[m_Path.Length - 1], Speed, false)
                .OnComplete(TweenComplete).
                SetSpeedBased(true).
                SetEase(m_EaseFunc);
        }

        private void TweenPathPoints()
        {
            transform.transform.position = m_Path[0];
            LastPosition = m_Path[0];

            m_ThisTransform.DOPath
            (
                m_Path, Speed, m_PathType
            )
            .OnComplete(TweenComplete)
            .SetSpeedBased(true)
            .SetEase(m_EaseFunc);
        }

        // 启动
        public override void Run()
        {
            RunInit();
            m_ThisTransform.eulerAngles = Vector3.zero;

            // A two-point path, or one whose ends are closer than the config's ZMinLength, is
            // moved in a straight line instead of along the curve.
            if (m_Path.Length == 2)
                TweenTwoPoints();
            else
            {
                //计算 末尾 与 开始位置的 差值
                Vector3 offset = m_Path[m_Path.Length - 1] - m_Path[0];
                if (offset.magnitude < m_Config.ZMinLength)       //长度过短，使用 TweenTwoPoints
                    TweenTwoPoints();
                else
                    TweenPathPoints();
            }
            if (m_Tracing)
            {
                // A trace ratio of zero or less becomes 0.5 and stays stored for later runs.
                if (m_TraceT <= 0)
                    m_TraceT = 0.5f;

                m_TimePassed = 0;
                // Example: ends 20 apart, ratio 0.5, Speed 10 give 1 s of tween before homing.
                m_RealTraceT = (m_Path[m_Path.Length - 1] - m_Path[0]).magnitude * m_TraceT / Speed;
            }
        }

        private void TweenComplete()
        {
            // Reaching the end counts as a timeout when not tracing and as a collision when
            // tracing.
            EndOfAction(m_ThisTransform.position, !m_Tracing);
        }

        /// <summary>
        /// Same logic as the base UpdateRotation, exposed publicly.
        /// </summary>
        public void PathUpdateRotation()
        {
            if (IsRotated)
            {
                m_Dir = m_ThisTransform.position - LastPosition;
                Vector3 dir = m_Dir.normalized;
                if (m_Dir != Vector3.zero)
                    m_ThisTransform.rotation = Quaternion.LookRotation(dir);
                LastPosition = m_ThisTransform.position;
            }
        }

        // 朝传进来的Entity飞去, 如果有传入被击中对象的碰撞球中心, 则偏向碰撞球中心, 产生叠加的滑向对方的效果
        public void PathUpdateTrace()
        {
            IGameEntityPtr entityColl = m_Target;
            // 因为这个接口GetPathEntity 可以传null 所以不能保证一定有值。
            if (m_Target.IsVaild && entityColl.hasEntityCollider3D)
            {
                m_TracePosition = entityColl.hitMassCenter;

                m_ThisTransform.position = Vector3.MoveTowards(m_ThisTransform.position, m_TracePosition, Speed * Time.deltaTime);
                //碰到碰撞圈 就结束
                if (entityColl.IsInHitMassRadius(m_ThisTransform.position))
                {
                    // The action ends once the effect is inside the target's hit radius.
                    EndOfAction(m_ThisTransform.position);
                }
            }
            // 如果目标不存在，退化到不跟踪
            else
            {
                // Target lost or without a collider: the effect flies to the last recorded point
                // and ends within 1 unit of it.
                m_ThisTransform.position = Vector3.MoveTowards(m_ThisTransform.position, m_TracePosition, Speed * Time.deltaTime);
                if ((m_TracePosition - m_ThisTransform.position).magnitude < 1)
                {
                    EndOfAction(m_ThisTransform.position);
                }
            }
        }

        //帧更新
        private void Update()
        {
            // eNone matches no case, so a stopped mover does nothing.
            switch (m_Step)
            {
                case MoveStep.eTween:
                    {
                        UpdateRotation();
                        if (m_Tracing)
                        {
                            m_TimePassed += Time.deltaTime;
                            if (m_TimePassed > m_RealTraceT)
                            {
                                m_Step = MoveStep.eTrace;
                                // Killing the tween without completing it means TweenComplete is
                                // not called for this flight.
                                m_ThisTransform.DOKill();           //结束DoTween动画
                            }
                        }
                        break;
                    }
                case MoveStep.eTrace:
                    {
                        PathUpdateRotation();
                        PathUpdateTrace();
                        break;
                    }
            }
        }

        public void OnDrawGizmosSelected()
        {
            // Draws a cube at each built path point when the object is selected.
            for (int i = 0; i < m_Path.Length; i++)
                Gizmos.DrawCube(m_Path[i], Vector3.one);
        }
    }
}
