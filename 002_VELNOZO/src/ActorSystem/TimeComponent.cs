/*
 * Base for wrappers that scale one component's speed. Once the wrapped component is missing or
 * destroyed, Reset and Apply set the error flag, drop the reference and do nothing from then on.
 */
using UnityEngine;

namespace ActorSystem
{
	public abstract class TimeComponent<T> : ITimeComponent where T : Component
	{
		protected float defaultSpeed;
		protected T component;
		protected bool error;

		public abstract void OnCreate(T component);

		protected abstract void OnApply(float timeScale);
		protected abstract void OnReset();

		public virtual void Reset()
		{
			if (error || !component)
			{
				component = default(T);
                error = true;
				return;
			}

			OnReset();
		}

		public virtual void Apply(float timeScale)
		{
			if (error || !component)
			{
				component = default(T);
				error = true;
				return;
			}

			OnApply(timeScale);
		}
	}
}
