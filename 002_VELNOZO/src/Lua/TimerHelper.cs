/*
 * A timer service for Lua. The static methods forward to the first TimerHelper instance, which
 * builds pooled TimerEntry objects holding a Lua callback and registers them with TimerManagerBase
 * for one update stage. An entry fires when Time.time reaches its due time and counts down its
 * remaining runs. The base class kills it once it is finished, and OnRecycle returns it to the
 * pool.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

namespace Lua
	{
	public class TimerHelper : TimerManagerBase
	{
		protected class TimerEntry : TimerManagerBase.ITimerEntry
		{
			private uint id;
			private float duetime;
			private LuaInterface.LuaFunction callback;
			private int count;
			
			private float duration;

			private bool pause;
			private bool ignoreIfPass = true; //当前Update大于一个duration时是丢弃还是累积之后的时间
			/// <summary>
			/// Set to true across the callback. If the callback throws, it stays true, and the next
			/// Update reports the entry as finished.
			/// </summary>
			private bool errorFlag;

			public bool IsDead { get { return count <= 0; } }
			public uint ID { get { return id; } }

			public bool IsPause { 
				get{ return pause;}
				set{ pause = value;}
			}

			/// <summary>
			/// Returns true when the entry is finished, which tells the base class to remove and
			/// recycle it. The callback gets the id, the time and the count before the decrement.
			/// It fires at most once per call. Example: duration 1, due 5.0, time 7.3 with
			/// ignoreIfPass gives 7.3 + 1 - 0.3 = 8.0. Without it, the due time becomes 6.0, so the
			/// timer fires again on the next pass.
			/// </summary>
			public bool Update(float updatetime)
			{
				if (count <= 0 || errorFlag == true)
					return true;
				if (updatetime >= duetime)
				{
					//如果回调函数调用出错，会导致定时器不受控制
					errorFlag = true;
					callback.Call<uint, float, int>(id, updatetime, count--);
					errorFlag = false;

					if (ignoreIfPass)
					{
						duetime = updatetime + duration - ((updatetime - duetime) % duration);
					}
					else
					{
						duetime += duration;
					}
				}

				return count <= 0;
			}

			/// <summary>
			/// Releases the callback and resets errorFlag, so a pooled entry starts clean.
			/// </summary>
			public void Kill()
			{
				if (callback != null)
				{
					callback.Dispose();
					callback = null;
				}
				errorFlag = false;
			}

			/// <summary>
			/// Sets the count to zero, so the next Update returns true and the entry is removed.
			/// </summary>
			public void MarkDead()
			{
				count = 0;
			}

			/// <summary>
			/// The first firing is one duration after _nowtime.
			/// </summary>
			public void Init(uint _id, float _duration, int _count, LuaInterface.LuaFunction _callback, float _nowtime, bool _ignoreIfPass)
			{
				id = _id;
				duration = _duration;
				count = _count;
				callback = _callback;
				duetime = _nowtime + duration;
				ignoreIfPass = _ignoreIfPass;
			}
		}
		
		private static TimerHelper _instance;

		protected Queue<TimerEntry> TimerEntryPool = new Queue<TimerEntry>();

		public static TimerHelper Instance
		{
			get
			{
				return _instance;
			}
		}

		/// <summary>
		/// Only the first instance becomes the static target.
		/// </summary>
		protected override void Awake ()
		{
			if (_instance == null) {
				_instance = this;
			}
		}

		#region STATIC
		/// <summary>
		/// Returns 0 when there is no instance. Issued ids start at 1, because TimerID is
		/// pre-incremented from 0. A count of 0 or less means int.MaxValue runs. type is cast to
		/// TimerUpdateStage: 0 is fixed update, 1 is update and 2 is late update.
		/// </summary>
		public static uint StartTimer(int type, float time, int count, bool ignore, LuaInterface.LuaFunction callback)
		{
			if (_instance == null)
				return 0;

			if (count <= 0)
				count = int.MaxValue;
			return _instance._StartTimer(type, time, count, callback, ignore);
		}

		/// <summary>
		/// This and the other static helpers below need an instance.
		/// </summary>
		public static void StopTimer(uint key)
		{
			_instance._StopTimer(key);
		}

		public static void PauseTimer(uint key, bool flag)
		{
			_instance._PauseTimer(key, flag);
		}

		public static bool IsPause(uint key)
		{
			return _instance._IsPause(key);
		}

		public static bool IsDead(uint key)
		{
			return _instance._IsDead(key);
		}

		public static uint[] GetRunningID()
		{
			return _instance._GetRunningID();
		}

		public static void StopAllTimer(){
			_instance._StopAllTimer();
		}
		#endregion
		private uint _StartTimer(int type, float time, int count, LuaInterface.LuaFunction callback, bool ignoreIfPass)
		{
			TimerEntry entry = NewTimeEntry(time, count, callback, Time.time, ignoreIfPass);
			return base._StartTimer(entry, (TimerUpdateStage)type);
		}

		/// <summary>
		/// Reuses a pooled entry when one is available. Init overwrites its id, timing, count and
		/// callback.
		/// </summary>
		private TimerEntry NewTimeEntry(float time, int count, LuaInterface.LuaFunction callback, float nowtime, bool ignoreIfPass)
		{
			TimerEntry entry = null;
			if (TimerEntryPool.Count == 0)
			{
				entry = new TimerEntry();
			}
			else
			{
				entry = TimerEntryPool.Dequeue();
			}
            entry.Init(++TimerID, time, count, callback, nowtime, ignoreIfPass);
			return entry;
		}

		/// <summary>
		/// Called by the base class after Kill, so a pooled entry no longer holds its callback.
		/// </summary>
		protected override void OnRecycle(ITimerEntry entry)
		{
			TimerEntryPool.Enqueue(entry as TimerEntry);
		}
	}
}
