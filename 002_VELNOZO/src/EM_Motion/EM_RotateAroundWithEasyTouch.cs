/*
 * Rotates this object around a reference transform's position and up axis when EasyTouch reports
 * horizontal swipes, then lets the spin slow to a stop. OnEnable records the starting pose, clears
 * the motion state, sets an optional start delay and subscribes to swipes. Each swipe sets a
 * per-frame angle, and Update damps that angle toward zero while applying it. OnDisable
 * unsubscribes and puts the object back in the recorded pose.
 */
using UnityEngine;

using HedgehogTeam.EasyTouch;

namespace EM_Motion
{
	public class EM_RotateAroundWithEasyTouch : EM_MotionBehaviour
	{
		public float m_RotateSpeed;

		public Transform m_AxisTransform;

		public float m_CurrentAngle;
		public float m_SmoothTime;
		public float m_MaxSpeed;

		public float m_DelayEnableWaitDuration;


		public bool m_AlwaysSentSwipeEvent = false;
		
		private Vector3 m_PositionBeforeRotation;
		private Quaternion m_RotationBeforeRotation;

		private float m_DelayEnableWaitEndTime = 0f;


		private float m_CurrentVelocity;

		private bool m_IsTouchEventRegistered;


		protected void OnRotate(Gesture a_Gesture)
		{
			// Uses real time, so the delay still runs out when Time.timeScale is zero.
			if (Time.realtimeSinceStartup < m_DelayEnableWaitEndTime)
				return;

			// A swipe replaces the angle rather than adding to it: with swipeVector.x = 10 and
			// m_RotateSpeed = 0.5 the angle becomes -5 degrees per frame.
			m_CurrentAngle = -a_Gesture.swipeVector.x * m_RotateSpeed;	
		}
		
		void OnEnable()
		{
			m_PositionBeforeRotation = transform.position;
			m_RotationBeforeRotation = transform.rotation;
			m_CurrentAngle = 0f;
			m_CurrentVelocity = 0f;

			m_DelayEnableWaitEndTime = 0f;

			if (m_DelayEnableWaitDuration > 0f)
			{
				// A zero or negative duration leaves the end time at 0, so swipes are accepted at
				// once.
				m_DelayEnableWaitEndTime = Time.realtimeSinceStartup + m_DelayEnableWaitDuration;
			}

			RegisterRotate();

			// This sets a flag on the shared EasyTouch instance, so it affects every listener.
			EasyTouch.instance.alwaysSendSwipe = m_AlwaysSentSwipeEvent;
		}

		void OnDisable()
		{
			UnRegisterRotate();

			// Restoring the recorded pose undoes all rotation done while enabled.
			transform.position = m_PositionBeforeRotation;
			transform.rotation = m_RotationBeforeRotation;
			m_CurrentAngle = 0f;
			m_CurrentVelocity = 0f;
			m_DelayEnableWaitEndTime = 0f;
		}

		protected void OnDestroy()
		{
			UnRegisterRotate();
		}
		

		protected void RegisterRotate()
		{
			// The flag keeps the handler from being added twice and makes the unsubscribe in both
			// OnDisable and OnDestroy harmless.
			if (!m_IsTouchEventRegistered)
			{
				m_IsTouchEventRegistered = true;

				EasyTouch.On_Swipe += OnRotate;
			}
		}

		protected void UnRegisterRotate()
		{
			if (m_IsTouchEventRegistered)
			{
				m_IsTouchEventRegistered = false;

				EasyTouch.On_Swipe -= OnRotate;
			}
		}
		
		void Update()
		{
			// m_CurrentVelocity carries the damping state between frames. The angle is applied
			// once per frame without deltaTime, so frame rate changes the spin speed.
			m_CurrentAngle = Mathf.SmoothDamp(m_CurrentAngle, 0f, ref m_CurrentVelocity, m_SmoothTime);
			transform.RotateAround(m_AxisTransform.position, m_AxisTransform.up, m_CurrentAngle);
		}
	}
}
