/*
 * Each frame, advances a float tween by frame time and reports the eased value; past Duration it
 * reports the end value, disables itself and finishes.
 */
using DG.Tweening;
using UnityEngine;

namespace TweenExt {
	public class TweenFloat : TweenValue<float>
	{
		public override void Update()
		{
			mPassed += Time.deltaTime;
			var factor = mPassed / Duration;
			if (factor > 1f)
			{
				enabled = false;
				mOnUpdate(mEnd);
				mOnFinish();
			}
			else
			{
				mOnUpdate(DOVirtual.EasedValue(mStart, mEnd, factor, EaseFunc));
			}
		}
	}
}
