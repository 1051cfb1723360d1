/*
 * Holds the shared state for a component-driven tween. StartTween resets elapsed time and enables
 * the component, whose Update, overridden by subclasses, then calls the callbacks from
 * SetCallbacks, so those must be set first.
 */
using DG.Tweening;
using UnityEngine;

namespace TweenExt {

	public class TweenValue<T> : MonoBehaviour
	{
		public delegate void OnValueChange(T value);
		public delegate void OnFinish();

		public float Duration;
		public Ease EaseFunc;

		protected float mPassed;
		protected T mStart;
		protected T mEnd;
		protected OnValueChange mOnUpdate;
		protected OnFinish mOnFinish;

		public void StartTween(T start, T end)
		{
			mStart = start;
			mEnd = end;
			mPassed = 0;
			enabled = true;
		}

		public void SetCallbacks(OnValueChange cb, OnFinish fb)
		{
			mOnUpdate = cb;
			mOnFinish = fb;
		}

		public virtual void Update()
		{ }
	}
}
