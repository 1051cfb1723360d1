/*
 * Tweens the transform from the start point to the end point with DOTween, using Speed as a rate
 * instead of a duration and applying EaseFunc. When the tween completes, the action ends at the
 * destination unless a collision has already been flagged.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

namespace EffectSystem
{
    public class EffectMove2PointsPath : EffectMoveBase
    {
        public Ease EaseFunc = Ease.Linear;

        protected Vector3 mSrc = Vector3.zero;
        protected Vector3 mDest = Vector3.zero;

        public override EffectMoveType ActionType { get { return EffectMoveType.eEffectMove2PointsPath; } }

        /// <summary>
        /// Because the tween is speed-based, Speed is units per second; args[1] = 500 gives 5.
        /// </summary>
        public override void SetParams(List<int> args)
        {
            Speed = args[1] * 0.01f;
            EaseFunc = (Ease)args[2];
            IsRotated = args[3] != 0;
        }

        public override void SetPositions(Vector3 StartPoint, Vector3 EndPoint)
        {
            this.mSrc = StartPoint;
            this.mDest = EndPoint;
        }

        public override void Run()
        {
            RunInit();
            m_ThisTransform.position = mSrc;
            // Resets the rotation first, so a non-rotated run does not keep a heading from earlier
            // use.
            m_ThisTransform.eulerAngles = Vector3.zero;
            LastPosition = m_ThisTransform.position;
            m_ThisTransform.DOMove(mDest, Speed).SetSpeedBased(true).SetEase(EaseFunc).OnComplete(TweenComplete);
            if (IsRotated)
            {
                m_Dir = mDest - mSrc;
                m_Dir = m_Dir.normalized;
                // Skipped when the start and end points are the same, because LookRotation needs a
                // non-zero direction.
                if (m_Dir != Vector3.zero)
                {
                    m_ThisTransform.rotation = Quaternion.LookRotation(m_Dir);
                }
            }
        }

        /// <summary>
        /// When IsOnCollided is set, EndOfAction is not called here.
        /// </summary>
        void TweenComplete()
        {
            if (!IsOnCollided)
                EndOfAction(mDest, true);
        }

        private void OnDrawGizmos()
        {
            Gizmos.DrawRay(transform.position, m_Dir.normalized);
        }
    }
}
