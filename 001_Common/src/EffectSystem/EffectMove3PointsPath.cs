/*
 * Moves the effect along a quadratic Bézier curve from a start point, bent by an offset control
 * point, to an end point, over a time derived from Speed. SetParams reads percentage-encoded ints,
 * SetPositions builds the three-entry Path from them, and Run resets the transform and computes
 * the duration. Update adds frame time, eases the normalized time, evaluates the curve, and on
 * reaching the end snaps to the end point and calls EndOfAction. SetParams must run before
 * SetPositions, because the control point depends on MidHigh, MidT and Rot.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
namespace EffectSystem
{
    public class EffectMove3PointsPath : EffectMoveBase
    {
        public Ease EaseFunc = Ease.Linear;
        public PathType mPathType = PathType.CatmullRom;
        public float MidHigh = 2f;       //中点 偏移 高度
        [Range(0, 1f)]
        public float MidT = 0.5f;       //中点 时间比
        public float Rot;               //中点 偏移 每次发射偏移角度

        /// <summary>
        /// Path[0] is the start, Path[1] the control point and Path[2] the end; the tracing
        /// subclass reuses and edits it.
        /// </summary>
        protected Vector3[] Path = new Vector3[3];  // 路径
        /// <summary>
        /// Seconds the flight takes, set in Run; time counts up toward it in Update.
        /// </summary>
        private float duration;
        private float time;

        // 操作类型
        public override EffectMoveType ActionType
        {
            get
            {

                return EffectMoveType.eEffectMove3PointsPath;
            }
        }

        // 发射参数
        public override void SetParams(List<int> args)
        {
            // args[0] is not read here; the creator uses it as the move type. Scaled values are
            // percentages, e.g. 250 becomes 2.5, while Rot stays in whole degrees.
            Speed = args[1] * 0.01f;// 速度
            EaseFunc = (Ease)(args[2]);
            IsRotated = args[3] != 0;
            mPathType = (PathType)args[4];
            MidHigh = args[5] * 0.01f;
            MidT = args[6] * 0.01f;
            Rot = args[7];
        }

        // 位置设定(源,目标)
        public override void SetPositions(Vector3 StartPoint, Vector3 EndPoint)
        {
            // 设定偏移角度
            Vector3 offset = Vector3.zero;
            // Builds an offset of length MidHigh in the XZ plane at angle Rot, e.g. Rot 0 and
            // MidHigh 2 give (2,0,0).
            offset.x = MidHigh * Mathf.Cos(Rot * Mathf.Deg2Rad);//使用 弧度
            offset.z = MidHigh * Mathf.Sin(Rot * Mathf.Deg2Rad);//使用 弧度

            // 计算旋转角
            Quaternion rotation = new Quaternion();
            // This rotation maps world up onto the flight direction, so the XZ offset, which is
            // perpendicular to up, ends up perpendicular to the flight line.
            rotation.SetFromToRotation(Vector3.up, (EndPoint - StartPoint).normalized);

            // 应用偏移角旋转
            Vector3 MidPoint = Vector3.Lerp(StartPoint, EndPoint, MidT) + Matrix4x4.Rotate(rotation).MultiplyPoint(offset);

            // Path[1] is a Bézier control point, so the curve does not generally pass through it:
            // at t 0.5 the position is 0.25·Path[0] + 0.5·Path[1] + 0.25·Path[2].
            Path[0] = StartPoint;
            Path[1] = MidPoint;
            Path[2] = EndPoint;
        }

        // 启动
        public override void Run()
        {
            RunInit();
            m_ThisTransform.position = Path[0];
            m_ThisTransform.eulerAngles = Vector3.zero;
            LastPosition = m_ThisTransform.position;
            // Duration uses the straight distance, not the arc length, so a larger MidHigh makes
            // the effect travel faster along the curve; e.g. distance 10 at Speed 5 gives 2 s.
            duration = Vector3.Distance(Path[0], Path[2]) / Speed;
            time = 0;
        }

        //根据二次贝塞尔公式 更新物体位置
        private void UpdatePosition(float normal)
        {
            // Maps linear progress 0..1 through the configured ease before evaluating the curve.
            float t = DOVirtual.EasedValue(0, 1, normal, EaseFunc);
            // Quadratic Bézier: (1-t)²·P0 + 2t(1-t)·P1 + t²·P2.
            m_ThisTransform.position = Path[0] * (1 - t) * (1 - t) + 2 * Path[1] * t * (1 - t) + Path[2] * t * t;
        }

        //动画结束回调
        private void TweenComplete()
        {
            EndOfAction(Path[2]);
        }

        // 帧更新
        private void Update()
        {
            if (m_Step == MoveStep.eNone)
                return;
            // Rotation is updated before the move, so the facing follows the previous frame's
            // displacement.
            UpdateRotation();

            time += Time.deltaTime; //累加 用时

            // The else branch clamps progress to 1 so the last frame lands exactly on Path[2] even
            // if time overshoots; EndOfAction sets eNone, so later frames return early.
            if (time < duration)
            {
                UpdatePosition(time / duration);
            }
            else
            {
                //保证更新到 最终位置
                UpdatePosition(1);

                //结束回调
                EndOfAction(Path[2]);
            }
        }

        // 用来调试方向
        private void OnDrawGizmos()
        {
            // Draws the last frame's movement direction in the scene view.
            Gizmos.DrawRay(transform.position, m_Dir.normalized);
        }
    }
}
