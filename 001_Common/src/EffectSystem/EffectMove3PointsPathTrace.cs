/*
 * Flies the effect along a DOTween path through a raised middle point, spreads the shots of one
 * volley sideways and upward, and after a planned share of the flight kills the tween and homes in
 * on the target. SetParams checks the argument count and reads an optional trace ratio and spread
 * factors, and SetPositions builds the path with a purely vertical lift. AcceptGroup shifts only
 * the middle point and must follow SetPositions, because it edits Path in place. Run starts a
 * speed-based path tween and converts the trace ratio into seconds. Update counts time in eTween
 * and, once past RealTraceT, switches to eTrace, where the base UpdateTrace moves toward the
 * target.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using Common;

namespace EffectSystem
{
    public class EffectMove3PointsPathTrace : EffectMove3PointsPath
    {
        // 计划时间参数
        public float TraceT = -1;     // 跟踪时间比(荆轲 蜂鸣匕首 专用)

        /// <summary>
        /// TraceT converted to seconds in Run.
        /// </summary>
        public float RealTraceT;    //实际跟踪时间

        /// <summary>
        /// Seconds spent in eTween since Run.
        /// </summary>
        private float TimePassed;   //已过时间

        // 累加参数
        public float HorizontalSplit = 2f;     // 横向展开系数
        /// <summary>
        /// Peak upward lift, reached by the middle shot of a volley.
        /// </summary>
        public float VerticalSplit = 2f;       // 竖向展开系数

        public override bool IsTracing
        {
            get { return true; }
        }

        public override bool HasCollisionEvent
        {
            get { return true; }
        }

        // 操作类型
        public override EffectMoveType ActionType
        {
            get
            {

                return EffectMoveType.eEffectMove3PointsPathTrace;
            }
        }

        // 发射参数
        public override void SetParams(List<int> args)
        {
            // 不足参数,报错提示
            if (args.Count < 7)
            {
                // Leaves every field at its previous value when fewer than seven arguments arrive.
                Debug.LogErrorFormat("trace SetParams error {0} {1}", args.Count, args.ToString());
                return;
            }
            Speed = args[1] * 0.01f;// 速度
            EaseFunc = (Ease)(args[2]);
            IsRotated = args[3] != 0;
            mPathType = (PathType)args[4];
            MidHigh = args[5] * 0.01f;
            MidT = args[6] * 0.01f;

            // Argument counts: 7 leaves TraceT at -1; 8 or 9 set TraceT and keep the previous
            // spreads; 10 or more also set both spreads. args[7] here is the trace ratio, not the
            // offset angle the parent class reads.
            if (args.Count >= 8)
            {
                TraceT = args[7] * 0.01f;
                if (args.Count >= 10)
                {
                    HorizontalSplit = args[8] * 0.01f;
                    VerticalSplit = args[9] * 0.01f;
                }
            }
            else
            {
                TraceT = -1;
            }

        }

        // 位置设定(源,目标)
        public override void SetPositions(Vector3 StartPoint, Vector3 EndPoint)
        {
            //将路径改成 只在y轴偏移， 满足归纳法要求的第一个条件
            Vector3 MidPoint = Vector3.Lerp(StartPoint, EndPoint, MidT);
            // Unlike the parent, the lift is along world Y only, and Rot is ignored.
            MidPoint.y += MidHigh;

            Path[0] = StartPoint;
            Path[1] = MidPoint;
            Path[2] = EndPoint;
        }

        // 组id
        public override void AcceptGroup(int index, int count)
        {
            // Example: count 3, HorizontalSplit 2 gives a maximum of 3 and t = 0, 0.5, 1, so
            // sideways offsets are -3, 0, +3 and lifts are 0, VerticalSplit, 0. The creator calls
            // this only when count > 1, so the divisor is never zero.
            float maxHorizontalOffset = count * HorizontalSplit * 0.5f;
            float t = (float)index / (count - 1);

            //横向
            Vector3 horizontalDir = (Path[2] - Path[0]).normalized;     //归一化
            // y is zeroed after normalizing, so on a sloped path the vector is shorter than one
            // and the sideways spread shrinks; a purely vertical path gives a zero cross product
            // and no sideways spread.
            horizontalDir.y = 0;      //只保留水平分量
            Vector3 crossDir = Vector3.Cross(Vector3.up, horizontalDir);
            Path[1] += (crossDir * Mathf.Lerp(-maxHorizontalOffset, maxHorizontalOffset, t));

            //竖向 只能计算正半轴 (1/2周期)
            Path[1] += Vector3.up * Mathf.Sin(t * Mathf.PI) * VerticalSplit;
        }

        // 启动
        public override void Run()
        {
            RunInit();
            m_ThisTransform.position = Path[0];
            m_ThisTransform.eulerAngles = Vector3.zero;
            LastPosition = m_ThisTransform.position;

            // Speed-based, so Speed is units per second along the path. TweenComplete fires only
            // if the tween reaches its end before the switch to tracing kills it.
            m_ThisTransform.DOPath(Path, Speed, mPathType).
                OnComplete(TweenComplete).
                SetSpeedBased(true).SetEase(EaseFunc);

            TimePassed = 0;
            // Once replaced by MidT, TraceT keeps that value for later runs.
            if (TraceT < 0)     //如果没有配置TraceT，使用中点时间比作为跟踪时间比
            {
                TraceT = MidT;
            }
            // Uses the straight distance while the tween follows the curve; e.g. distance 20,
            // TraceT 0.5 and Speed 10 give 1 s before homing.
            RealTraceT = (Path[2] - Path[0]).magnitude * TraceT / Speed;
        }

        // 唤醒时
        protected override void Awake()
        {
            base.Awake();
        }

        //动画结束回调
        private void TweenComplete()
        {
            // Ends wherever the tween stopped.
            EndOfAction(m_ThisTransform.position);
        }

        // 帧更新
        private void Update()
        {
            if (m_Step == MoveStep.eNone)
                return;
            UpdateRotation();//方向偏转
            switch (m_Step)
            {
                case MoveStep.eTween:
                    TimePassed += Time.deltaTime;
                    // When the planned time is exceeded, movement is handed from DOTween to
                    // UpdateTrace.
                    if (TimePassed > RealTraceT)
                    {
                        m_Step = MoveStep.eTrace;
                        // Killing without completing means TweenComplete is not called for this
                        // flight.
                        m_ThisTransform.DOKill();           //结束DoTween动画
                    }
                    break;
                case MoveStep.eTrace:
                    UpdateTrace();
                    break;
            }

        }


    }
}
