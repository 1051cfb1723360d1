using System;
using DG.Tweening;
using LuaInterface;
using UnityEngine;

namespace Lua
{
    /// <summary>
    /// Object that wraps a Tween for the purpose of managing its lifetime.
    /// </summary>
    public class TweenProxy
    {
        protected Tween m_Tween;
        protected TweenerManager m_Manager;
        /// <summary>
        /// Stays 0 unless AddManager ran; Kill relies on that to skip removal from a manager.
        /// </summary>
        protected int m_ID;

        internal Tween tween { get { return m_Tween; } }

        public TweenProxy()
        {
        }

        internal TweenProxy(Tween input)
        {
            m_Tween = input;
        }

        /// <summary>
        /// Registers the tween with a TweenerManager on the target's GameObject, creating one if
        /// absent; targets that are not Components are not registered.
        /// </summary>
        private void AddManager(Tween input)
        {
            Component component = input.target as Component;
            if (component != null)
            {
                TweenerManager manager = component.GetComponent<TweenerManager>();
                if (manager == null)
                {
                    manager = component.gameObject.AddComponent<TweenerManager>();
                }

                m_ID = manager.AddTween(input);
                m_Manager = manager;
            }
        }

        /// <summary>
        /// Sets whether the tweener will be destroyed when reaching completion
        /// or upon a Kill() operation.<br />
        /// When setting this to FALSE remember to eventually call Kill() on the tweener
        /// when you don't want it to be used anymore, or otherwise you will create a memory leak,
        /// since the tweener would still exist and be stored in memory.
        /// </summary>
        /// <param name="autoKillOnCompletion">FALSE to manually manage tween destruction (default: TRUE)</param>
        public void SetAutoKill(bool autoKillOnCompletion = true)
        {
            m_Tween.SetAutoKill(autoKillOnCompletion);
        }

        /// <summary>
        /// Sets the tween delay.
        /// </summary>
        /// <param name="delay">The time to wait before playing this tween</param>
        public void SetDelay(float delay)
        {
            m_Tween.SetDelay(delay);
        }

        /// <summary>
        /// Sets the ease of the tween
        /// </summary>
        /// <param name="ease">The ease to use</param>
        public void SetEase(Ease ease)
        {
            m_Tween.SetEase(ease);
        }

        /// <summary>
        /// Sets the ease of the tween
        /// </summary>
        /// <param name="ease">The ease to use</param>
        public void SetEase(Ease ease, float overshoot)
        {
            m_Tween.SetEase(ease, overshoot);
        }

        /// <summary>
        /// Sets the ease of the tween
        /// </summary>
        /// <param name="ease">The ease to use</param>
        public void SetEase(Ease ease, float amplitude, float period)
        {
            m_Tween.SetEase(ease, amplitude, period);
        }


        /// <summary>
        /// Sets the ease of the tween using a custom ease function.<br/>
        /// The ease is used by lua, where the position values needs to be wrapped inside a delegate.
        /// </summary>
        /// <param name="customEase">A function matching the {@link DG.Tweening.EaseFunction EaseFunction} delegate</param>
        public void SetEase(LuaFunction customEase)
        {
            // The script function is invoked every tween update with (time, duration,
            // overshootOrAmplitude, period) and must return the eased 0 to 1 value.
            m_Tween.SetEase((EaseFunction) customEase.Invoke<float, float, float, float, float>);
        }

        /// <summary>
        /// Sets the ease of the tween using a custom ease curve.
        /// </summary>
        /// <param name="curveId"> Id of the AnimationCurve to use(the X axis of the graph is equivalent to 0 to 1 passing)</param>
        public void SetEase(int curveId)
        {
            // Curves come from the game's map settings by id; the curve's X axis runs over the
            // tween from 0 to 1.
            m_Tween.SetEase(IsoTilemapGame.MapManager.setting.GetCurve(curveId));
        }

        /// <summary>
        /// Set a callback that will be fired when the tween completes regardless of its settings
        /// <param name="action">The function to call on completion</param>
        /// </summary>
        public void OnComplete(TweenCallback action)
        {
            // Replaces any complete callback already set, unlike AddComplete.
            m_Tween.OnComplete(action);
        }

        public void AddComplete(TweenCallback action)
        {
            if (action != null)
            {
                // Adds to the existing delegate chain so earlier complete callbacks still run;
                // null is ignored rather than clearing them.
                m_Tween.onComplete += action;
            }
        }

        /// <summary>
        /// Set a callback that will be fired when the tween completes a loop cycle
        /// (works with Sequences too).
        /// <param name="action">The function to call when a loop cycle is completed</param>
        /// </summary>
        public void OnStepComplete(TweenCallback action)
        {
            // Both branches forward the same value, so passing null clears the step callback.
            if (action != null)
            {
                m_Tween.OnStepComplete(action);
            }
            else
            {
                m_Tween.OnStepComplete(null);
            }
        }

        /// <summary>
        /// Set a callback that will be fired when the tween changes waypoint
        /// (works with Sequences too).
        /// <param name="action">The function to call when a call crosses an intermediate waypoint.<br/>
        /// The int parameter is the waypoint index</param>
        /// </summary>
        public void OnWaypointChange(TweenCallback<int> action)
        {
            if (action != null)
            {
                m_Tween.OnWaypointChange(action);
            }
            else
            {
                m_Tween.OnWaypointChange(null);
            }
        }

        /// <summary>
        /// Set a callback that will be fired every frame when the tween is updated
        /// <param name="action">The function to call on update</param>
        /// </summary>
        public void OnUpdate(TweenCallback action)
        {
            if (action != null)
            {
                m_Tween.OnUpdate(action);
            }
            else
            {
                m_Tween.OnUpdate(null);
            }
        }

        /// <summary>
        /// Completes the tween. For Sequences also calls OnStepComplete if
        /// defined and not already played, but doesn't calls OnComplete.<br />
        /// Has no effect if the tween is a FROM tween
        /// </summary>
        public void Complete()
        {
            m_Tween.Complete();
        }

        /// <summary>
        /// Completes the tween and calls OnComplete (if using SetAutoKill(false) and the tween
        /// had already completed, calling Complete(true) a second time will call OnComplete again)
        /// </summary>
        public void Complete(bool withCallbacks)
        {
            m_Tween.Complete(withCallbacks);
        }

        /// <returns> Returns the amount of loop cycles completed.<br />
        /// For Sequences only counts the loops of the Sequence itself and not of the nested Tweens.
        /// </returns>
        public int CompletedLoops()
        {
            return m_Tween.CompletedLoops();
        }

        /// <returns> Returns the current delay set for this tween.
        /// </returns>
        public float Delay()
        {
            return m_Tween.Delay();
        }

        /// <returns> The duration of this tween.</returns>
        /// <param name="includeLoops">If TRUE returns the full duration (loops included)</param>
        public float Duration(bool includeLoops = true)
        {
            return m_Tween.Duration(includeLoops);
        }

        /// <param name="includeLoops">If TRUE returns the full elapsed time (loops included)</param>
        /// <returns> The time elapsed for this tween </returns>
        public float Elapsed(bool includeLoops = true)
        {
            return m_Tween.Elapsed(includeLoops);
        }

        /// <summary>
        /// For tweens that are set to go backwards this value will be reversed.<br />
        /// So for example if a tween is going towards its endValue and has been set yoyo, it will return
        /// a value between 0 and 1 during the first cycle, but as soon as it invert its direction
        /// it will return a value between 1 and a 0
        /// </summary>
        public float ElapsedDirectionalPercentage()
        {
            return m_Tween.ElapsedDirectionalPercentage();
        }

        /// <returns> The 0 to 1 progress value of this tween.</returns>
        public float ElapsedPercentage(bool includeLoops = true)
        {
            return m_Tween.ElapsedPercentage(includeLoops);
        }

        /// <summary>
        ///  Flips the direction of this tween (backwards if it was going forward or viceversa).
        /// </summary>
        public void Flip()
        {
            m_Tween.Flip();
        }

        /// <summary>
        /// Immediately initializes the tween (targets aren't required to exist: if they don't <code>Tween.IsActive</code> will be FALSE).
        /// </summary>
        public void ForceInit()
        {
            m_Tween.ForceInit();
        }

        /// <summary>
        /// Sends the tween to the given position in time (loops included, delays excluded).<br />
        /// Note that callbacks will be called in the process, as if the tween is getting to that position in a natural way
        /// </summary>
        /// <param name="to">Time position to reach
        /// (if higher than the whole tween duration the tween will simply reach its end)</param>
        /// <param name="andPlay">If TRUE and the tween was playing it continues playing,
        /// if TRUE and the tween was paused it plays until the new position and then pauses.<br />
        /// If FALSE and the tween was playing it pauses,
        /// if FALSE and the tween was paused it stays paused</param>
        public void Goto(float to, bool andPlay = false)
        {
            m_Tween.Goto(to, andPlay);
        }

        public void GotoWaypoint(int waypointIndex, bool andPlay = false)
        {
            m_Tween.GotoWaypoint(waypointIndex, andPlay);
        }

        /// <returns> Returns TRUE if the tween is active
        /// (meaning it hasn't been killed and it has a reference to an existing target).<br />
        /// Also returns FALSE if this is a FROM tween that hasn't been initialized yet
        /// (and targets don't exist/are null).<br />
        /// Returns TRUE if paused or complete as long as the tween wasn't killed.
        /// </returns>
        public bool IsActive()
        {
            return m_Tween.IsActive();
        }

        /// <returns> Returns TRUE if the tween <b>isn't</b> set to go forwards, FALSE otherwise.
        /// </returns>
        public bool IsBackwards()
        {
            return m_Tween.IsBackwards();
        }

        /// <returns> Returns TRUE if the tween is complete.<br />
        /// Returns FALSE if the tween is incomplete or if it has been killed.
        /// </returns>
        public bool IsComplete()
        {
            return m_Tween.IsComplete();
        }

        /// <returns> Returns TRUE if the tween is initialized.<br />
        /// Returns FALSE if the tween is NOT initialized
        /// (can happen when there are null references at its creation,
        /// in which case you should store its reference and remember to eventually kill it manually)
        /// or if it has been killed.
        /// </returns>
        public bool IsInitialized()
        {
            return m_Tween.IsInitialized();
        }

        /// <returns> Returns TRUE if the tween is currently playing, FALSE if it's paused,
        /// not started yet or killed.
        /// </returns>
        public bool IsPlaying()
        {
            return m_Tween.IsPlaying();
        }

        /// <summary>
        /// Kills the tween (optionally complete it before).
        /// </summary>
        /// <param name="complete">If TRUE first sets the tween position to its end,
        /// calling OnStepComplete or OnComplete if they were set according
        /// to how many loops remains (sequenced Tweens included).<br />
        /// So for example if set to yoyo with 2 loops and the tween
        /// is at the first cycle it will go straight the the second,
        /// while if set to restart with 3 loops it will go straight to the last one</param>
        public void Kill(bool complete = false)
        {
            // Killing first means a complete callback triggered by complete=true runs before the
            // manager entry is dropped.
            m_Tween.Kill(complete);
            // Only a tween registered through AddManager has an id above 0 and a non-null
            // m_Manager.
            if (m_ID > 0)
            {
                m_Manager.Remove(m_ID);
            }
        }

        /// <returns> Returns the set loops for this tween. If loops are infinite returns -1.
        /// </returns>
        public int Loops()
        {
            return m_Tween.Loops();
        }

        /// <returns> Gets all points that define the path (works with both path and normal tweens if tween was created with DOPath).</returns>
        /// <param name='subdivisionsXSegment'> Subdivisions per path segment (higher subdivisions = higher resolution = lower performance)</param>
        public Vector3[] PathGetDrawPoints(int subdivisionsXSegment = 10)
        {
            return m_Tween.PathGetDrawPoints(subdivisionsXSegment);
        }

        /// <summary>
        /// Gets the position on a path for the given path percentage (0 to 1),
        /// where 0.5 equals half the path and not necessarily half the duration
        /// (works with both path tweens and normal ones if the type is Vector3)
        /// </summary>
        /// <param name='pathPercentage'>The percentage position on the path (not time).<br />
        /// Must be between 0 and 1</param>
        public Vector3 PathGetPoint(float pathPercentage)
        {
            return m_Tween.PathGetPoint(pathPercentage);
        }

        /// <returns> Returns the current path's length. Works with both path and normal tweens.</returns>
        public float PathLength()
        {
            return m_Tween.PathLength();
        }

        /// <summary>
        /// Sets the tween in PlayBackwards <b>(which doesn't mean that the tween will play backwards,
        /// but that it is set to go backwards)</b>, and two possible scenarios:<br />
        /// - The tween has not yet completed or has not stared yet (meaning that current position is less than duration):
        /// plays the tween automatically and sends it to the max duration
        /// so that it can play backwards until it reaches the beginning.<br />
        /// - The tween is complete, so it won't play: the tween will jump to its end position
        /// and automatically play from there
        /// (meaning the tween will be playing backwards immediately and from what was the max duration).
        /// The difference is that the onRewind event will be called
        /// (which would not be in the former case, since it never stopped going backwards during its playback).
        /// </summary>
        public void PlayBackwards()
        {
            m_Tween.PlayBackwards();
        }

        /// <summary>
        /// Sets the tween in PlayForwards <b>(which doesn't mean that the tween will play forwards,
        /// but that it is set to go forwards)</b>, and two possible scenarios:<br />
        /// - The tween is playing in a backwards way, so this simply tells it to turn around and play forwards
        /// from its current position.<br />
        /// - The tween has completed the backwards playback:
        /// the forwards playing will start from the beginning and the onRewind event will be called.
        /// </summary>
        public void PlayForward()
        {
            m_Tween.PlayForward();
        }

        /// <summary>
        /// Restarts the tween from the beginning
        /// </summary>
        /// <param name="includeDelay">If TRUE also includes the eventual tween delay</param>
        public void Restart(bool includeDelay = true)
        {
            m_Tween.Restart(includeDelay);
        }

        /// <summary>
        /// Rewinds and pauses the tween
        /// </summary>
        /// <param name="includeDelay">If TRUE also rewinds the delay phase,
        /// otherwise waits until the tween is complete and then rewinds it</param>
        public void Rewind(bool includeDelay = true)
        {
            m_Tween.Rewind(includeDelay);
        }

        /// <summary>
        /// Smoothly rewinds the tween instead of applying an immediate full rewind
        /// </summary>
        public void SmoothRewind()
        {
            m_Tween.SmoothRewind();
        }

        /// <summary>
        /// Pauses or plays a tween
        /// </summary>
        public void TogglePause()
        {
            m_Tween.TogglePause();
        }

        /// <summary>
        /// Assigns a string ID to a tween, which you can then use as a filter with some static DOTween methods
        /// like <code>DOTween.Pause</code>, <code>DOTween.Play</code>, <code>DOTween.Kill</code>, etc.<br />
        /// Remember that adding an ID to a tween adds a little garbage collection overhead
        /// (caused by the <code>DOTween.Pause</code> and similar methods,
        /// which use the ID as the key to a <code>Dictionary</code>).
        /// <param name="id">The ID to assign to this tween (can be an object or anything else)</param>
        /// </summary>
        public void SetId(string id)
        {
            m_Tween.SetId(id);
        }

        public void SetUpdate(bool ignoreTimeScale = false, UpdateType updateType = UpdateType.Normal)
        {
            // Arguments are reordered to match DOTween's SetUpdate(updateType,
            // isIndependentUpdate); true keeps the tween running when Time.timeScale is 0.
            m_Tween.SetUpdate(updateType, ignoreTimeScale);
        }
    }
}
