/*
 * Plays a one-shot UI animation in which AnimationCurves, sampled at normalized time, set a
 * CanvasGroup's alpha, a uniform scale, and interpolation weights for local rotation and local x/y
 * position. Play records the start and end positions, applies the curves at time 0 and turns on
 * per-frame updating. Update advances time until m_Duration, then applies time 1 and fires the
 * finish callback once. Stop jumps straight to that same end state.
 */
using UnityEngine;
using System;

namespace VELNOZO
{
    public class UICurveAniComponent : MonoBehaviour
    {
        public CanvasGroup canvasCroup;
        public AnimationCurve canvasAlpha;
        public AnimationCurve rootScale;
        public AnimationCurve rootPosX;
        public AnimationCurve rootPosY;
        public AnimationCurve rootRotationX;
        public AnimationCurve rootRotationY;
        public AnimationCurve rootRotationZ;
        public Vector3 m_StartRotation;
        public Vector3 m_EndRotation;
        protected Vector3 m_StartPos;
        protected Vector3 m_EndPos;
        protected float m_Time;
        protected Transform m_Transform;
        protected bool m_update;
        protected Action m_OnFinish;
        public float m_Duration = 1.0f;
        protected float m_NormalScale = 1.0f;
        protected float m_normalTime;
        protected void UpdateCurve(float normalTime)
        {
            canvasCroup.alpha = canvasAlpha.Evaluate(normalTime);
            // The scale curve value is multiplied by m_NormalScale from Play; for example, a curve
            // value of 1.2 with normal 0.5 gives 0.6 on every axis.
            m_Transform.localScale = rootScale.Evaluate(normalTime) * Vector3.one * m_NormalScale;
            Vector3 euler = m_Transform.localEulerAngles;
            // Curve values are weights, not angles: 0 gives m_StartRotation and 1 gives
            // m_EndRotation, and values outside 0..1 overshoot because LerpUnclamped is used.
            euler.x = Mathf.LerpUnclamped(m_StartRotation.x, m_EndRotation.x, rootRotationX.Evaluate(normalTime));
            euler.y = Mathf.LerpUnclamped(m_StartRotation.y, m_EndRotation.y, rootRotationY.Evaluate(normalTime));
            euler.z = Mathf.LerpUnclamped(m_StartRotation.z, m_EndRotation.z, rootRotationZ.Evaluate(normalTime));
            m_Transform.localEulerAngles = euler;
            Vector3 pos = m_Transform.localPosition;
            // Position works the same way; with start x 0, end x 100 and a curve value of 0.25, x
            // becomes 25. Local z is left unchanged.
            pos.x = Mathf.LerpUnclamped(m_StartPos.x, m_EndPos.x, rootPosX.Evaluate(normalTime));
            pos.y = Mathf.LerpUnclamped(m_StartPos.y, m_EndPos.y, rootPosY.Evaluate(normalTime));
            m_Transform.localPosition = pos;
        }
        private void Awake()
        {
            m_Transform = this.transform;
        }
        private void Update()
        {
            if (m_update == true)
            {
                m_Time += Time.deltaTime;
                // A zero or negative m_Duration ends the animation on the first update.
                if (m_Time < m_Duration)
                {
                    m_normalTime = m_Time / m_Duration;
                    UpdateCurve(m_normalTime);
                }
                else
                {
                    m_update = false;
                    // The final frame is pinned to time 1, so the end state does not depend on
                    // frame timing.
                    m_normalTime = 1.0f;
                    UpdateCurve(m_normalTime);
                    OnComplete();
                }
            }
        }

        protected void OnComplete()
        {
            if (m_OnFinish != null)
            {
                Action onFinish = m_OnFinish;
                // The callback is cleared before running so it fires once per Play.
                m_OnFinish = null;
                onFinish();
            }

        }
        public void Play(float normal, Vector3 startPos, Vector3 endPosOffset, Action action)
        {
            // Play can run before Awake has run on this object, so the transform is cached here as
            // well.
            if (m_Transform == null)
            {
                m_Transform = this.transform;
            }
            m_update = true;
            m_Time = 0;
            m_normalTime = 0;
            m_NormalScale = normal;
            m_StartPos = startPos;
            // endPosOffset is relative: the end position is the start plus the offset.
            m_EndPos = startPos + endPosOffset;
            m_Transform.localPosition = m_StartPos;
            m_OnFinish = action;
            // Applies the time-0 state at once instead of waiting for the first Update.
            UpdateCurve(m_normalTime);
        }

        public void Stop()
        {
            // Acts only while playing, so the finish callback cannot fire twice.
            if (m_update)
            {
                m_update = false;
                m_normalTime = 1.0f;
                UpdateCurve(1.0f);
                OnComplete();
            }
        }
    }
}
