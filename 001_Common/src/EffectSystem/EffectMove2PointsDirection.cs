/*
 * Moves the transform in a straight line along m_Dir from mSrc and ends the action once it has
 * moved farther than mDistance. While an ease other than Linear is set and the acceleration time
 * is positive, the speed eases from mStartSpeed to mEndSpeed over mAccelerateTime. The origin and
 * direction come from SetupAction, because SetPositions ignores its arguments. SetParams decodes
 * integer arguments, with most values stored in hundredths.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

namespace EffectSystem
{
    public class EffectMove2PointsDirection : EffectMoveBase
    {
        [SerializeField]
        public float mDistance;

        [SerializeField]
        protected float mStartSpeed;

        [SerializeField]
        protected float mEndSpeed;

        [SerializeField]
        protected float mAccelerateTime = 1.0f;

        protected Ease EaseFunc = Ease.Linear;

        protected Vector3 mSrc = Vector3.zero;
        private float mPassedTime = 0.0f;
        public override EffectMoveType ActionType
        {
            get { return EffectMoveType.eEffectMove2PointsDirection; }
        }

        /// <summary>
        /// args[0] is not read here. For example, args[1] = 250 gives a start speed of 2.5, and
        /// args[6] is in milliseconds.
        /// </summary>
        public override void SetParams(List<int> args)
        {
            mStartSpeed = args[1] * 0.01f;
            mEndSpeed = args[2] * 0.01f;
            EaseFunc = (Ease)args[3];
            IsRotated = args[4] != 0;
            mDistance = args[5] * 0.01f;

            mAccelerateTime = args[6] * EffectMoveConfig.MSEC_TO_SEC;
        }

        public override void SetPositions(Vector3 StartPoint, Vector3 EndPoint)
        {
        }

        public override void Run()
        {
            RunInit();
            m_ThisTransform.position = mSrc;
            // Starts at the end speed. With easing active, the first Update replaces it with the
            // eased value; with Linear it stays constant.
            this.Speed = mEndSpeed;
            mPassedTime = 0.0f;
        }

        private void Update()
        {
            // An mDistance of zero or less means the object never moves.
            if (m_Step == MoveStep.eNone || mDistance <= 0)
                return;

            mPassedTime += Time.deltaTime;

            float dis = (m_ThisTransform.position - mSrc).magnitude;

            // Checked before this frame's step, so the object can go past mDistance by up to one
            // step.
            if (dis > mDistance)
            {
                EndOfAction(m_ThisTransform.position, true);
                return;
            }
            if (EaseFunc != Ease.Linear && mAccelerateTime > 0.0f)
            {
                // dis is reused here as normalized time; for example, 0.3 s into a 1 s
                // acceleration gives 0.3 on the ease curve.
                dis = mPassedTime / mAccelerateTime;
                if (dis > 1.0f)
                {
                    this.Speed = mEndSpeed;
                }
                else
                {
                    this.Speed = DOVirtual.EasedValue(mStartSpeed, mEndSpeed, dis, EaseFunc);
                }
            }

            // m_Dir is not normalized here, so the length of the forward vector passed to
            // SetupAction scales the real speed.
            m_ThisTransform.position += m_Dir * Speed * Time.deltaTime;

        }

        public void SetupAction(Vector3 pos, Vector3 forward, float dst, float startspeed, float endspeed, Ease ease)
        {
            mSrc = pos;
            m_Dir = forward;
            mDistance = dst;
            mStartSpeed = startspeed;
            mEndSpeed = endspeed;
            EaseFunc = ease;
            IsRotated = false;
        }

        private void OnDrawGizmos()
        {
            Gizmos.DrawRay(transform.position, m_Dir.normalized);
        }
    }
}
