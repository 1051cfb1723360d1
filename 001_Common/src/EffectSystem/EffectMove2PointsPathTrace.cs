/*
 * Moves a homing projectile: it starts at the source point, can ramp its speed up with a DOTween
 * number tween, and each frame steers toward the tracked target. SetParams reads two extra
 * percentage parameters after the base ones, SetPositions stores the source and destination, and
 * Run resets state and starts the ramp. Update then calls EffectMoveBase.UpdateTrace and
 * UpdateRotation until the step returns to eNone.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

namespace EffectSystem
{
    public class EffectMove2PointsPathTrace : EffectMove2PointsPath
    {
        // 速度倍率
        [SerializeField]
        public float StartSpeedRate;


        // easeT时间占总时间比例
        [SerializeField]
        public float EaseT = 1f;

        public override bool HasCollisionEvent
        {
            get { return true; }
        }

        // 类型
        public override bool IsTracing
        {
            get { return true; }
        }

        // 操作类型
        public override EffectMoveType ActionType
        {
            get
            {

                return EffectMoveType.eEffectMove2PointsPathTrace;
            }
        }

        // 发射参数
        public override void SetParams(List<int> args)
        {
            // args[4] and args[5] are percentages scaled by 0.01, so 50 becomes 0.5; the list
            // needs at least six entries or the indexing throws.
            base.SetParams(args);

            // 起始速度比例
            StartSpeedRate = args[4] * 0.01f;

            // 加速比例
            EaseT = args[5] * 0.01f;
        }

        // 位置设定(源,目标)
        public override void SetPositions(Vector3 StartPoint, Vector3 EndPoint)
        {
            mSrc = StartPoint;
            mDest = EndPoint;
        }

        // 启动
        public override void Run()
        {
            RunInit();
            m_ThisTransform.position = mSrc;
            m_ThisTransform.eulerAngles = Vector3.zero;
            LastPosition = m_ThisTransform.position;

            // The ramp runs only for a non-linear ease; otherwise Speed stays constant. duration
            // is the straight distance divided by Speed, e.g. distance 10 at Speed 5 gives 2 s,
            // and EaseT 0.5 makes the ramp last 1 s.
            if (EaseFunc != Ease.Linear)
            {
                // 动画时间,达到EaseT后开始加速
                float duration = (mDest - mSrc).magnitude / Speed;
                // The start and end values are captured when the tween is created, so ChangeSpeed
                // overwriting Speed does not feed back into the ramp; UpdateTrace's MoveTowards
                // step reads the ramped Speed each frame.
                DOTween.To(ChangeSpeed, Speed * StartSpeedRate, Speed, duration * EaseT).SetEase(EaseFunc); //当前速度 从 speed * rate 到 speed
            }
        }

        // 唤醒时
        protected override void Awake()
        {
            base.Awake();
        }

        /// <summary>
        /// Setter for the speed tween started in Run.
        /// </summary>
        public void ChangeSpeed(float t)
        {
            Speed = t;
        }

        // 帧更新
        private void Update()
        {
            // eNone before Run and after Stop means the effect stays still.
            if (m_Step == MoveStep.eNone)
                return;
            UpdateTrace();
            UpdateRotation();
        }

        // 用来调试方向
        private void OnDrawGizmos()
        {
            // Draws the last frame's movement direction in the scene view.
            Gizmos.DrawRay(transform.position, m_Dir.normalized);
        }
    }
}
