/*
 * Exposes tween-starting methods of VELNOZOWidgetBase to Lua scripts as raw C callbacks that the
 * tolua runtime can register. Each callback reads the Lua stack size to choose an overload. It
 * then converts stack slots to C# values in a fixed order: the widget at slot 1, an integer at
 * slot 2, a target, a duration, then optional extras. It calls the widget method and pushes the
 * returned proxy back as the single Lua result. An unmatched argument count raises a Lua error
 * naming the method, and a C# exception is handed to tolua instead of leaving the callback; the
 * methods share no state and touch only the stack they are given.
 */
using System;
using Lua;
using UnityEngine;
using DG.Tweening;
using LuaInterface;
using VELNOZO;

public partial class VELNOZO_VELNOZOWidgetBaseWrap
{
	/// <summary>
	/// Binding for SetChildDOMove with a Vector3 target: 4 stack values call the three-argument
	/// form, and 5 values add a completion callback. The attribute marks the static method so it
	/// can be passed to native Lua as a function pointer under ahead-of-time compilation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildDOMove(IntPtr L)
	{
		// The whole body sits inside the try, so an exception thrown by a conversion or by the
		// widget method ends in the catch below rather than propagating out of a function called
		// from native code.
		try
		{
			// The count includes the widget itself, so a Lua colon call obj:SetChildDOMove(2, v,
			// 0.5) gives 4. An explicit trailing nil still counts and sends the call to the next
			// branch.
			int count = LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				// Slot 1 must hold a VELNOZOWidgetBase. Slot 2 is read as a Lua number and cast to
				// Int32, which truncates toward zero, so 2.9 becomes 2 and -1.5 becomes -1.
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
				// The duration is narrowed from the Lua double to a float before it is passed on,
				// so very precise values lose digits.
				System.Single arg2 = (System.Single)LuaDLL.luaL_checknumber(L, 4);
				Lua.TweenerProxy o = obj.SetChildDOMove(arg0, arg1, arg2);
				// The proxy is pushed as the only result, and return 1 tells Lua how many values
				// this function left on the stack.
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
				System.Single arg2 = (System.Single)LuaDLL.luaL_checknumber(L, 4);
				// With a fifth value, that slot must convert to a DOTween TweenCallback delegate,
				// which the widget method receives as its last argument.
				DG.Tweening.TweenCallback arg3 = (DG.Tweening.TweenCallback)ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 5);
				Lua.TweenerProxy o = obj.SetChildDOMove(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, o);
				return 1;
			}

			// Reached for any count other than 4 or 5, for example a call that gives a target but
			// no duration. The error message names the wrapped method.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildDOMove");
		}
		catch (Exception e)
		{
			// The exception is handed to tolua to be raised as a Lua error, and the int it returns
			// is what this callback reports back to the native side.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// SetChildDOLocalMove binding, laid out like SetChildDOMove: a Vector3 target, a float
	/// duration and an optional callback at slot 5.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetChildDOLocalMove(IntPtr L)
	{
		try
		{
			// Only 4 and 5 are accepted here; counts of 3 or 6 fall through to the error below.
			int count = LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
				System.Single arg2 = (System.Single)LuaDLL.luaL_checknumber(L, 4);
				Lua.TweenerProxy o = obj.SetChildDOLocalMove(arg0, arg1, arg2);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
				System.Single arg2 = (System.Single)LuaDLL.luaL_checknumber(L, 4);
				// The callback branch repeats the first four conversions unchanged, so a change to
				// an argument type has to be made in both branches to keep the two overloads in
				// step.
				DG.Tweening.TweenCallback arg3 = (DG.Tweening.TweenCallback)ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 5);
				Lua.TweenerProxy o = obj.SetChildDOLocalMove(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, o);
				return 1;
			}

			// Any other count ends here with a message that names this binding's method.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildDOLocalMove");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// SetChildDOLocalMoveX differs from the Vector3 moves only at slot 3, which is read as a
	/// single float instead of a vector. The Y and Z bindings that follow use the same layout.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetChildDOLocalMoveX(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				// Slots 3 and 4 are both plain numbers, so the binding cannot tell target from
				// duration. Their order in the Lua call alone decides which is which.
				System.Single arg1 = (System.Single)LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (System.Single)LuaDLL.luaL_checknumber(L, 4);
				Lua.TweenerProxy o = obj.SetChildDOLocalMoveX(arg0, arg1, arg2);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (System.Single)LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (System.Single)LuaDLL.luaL_checknumber(L, 4);
				// The optional callback again sits at slot 5, after the duration.
				DG.Tweening.TweenCallback arg3 = (DG.Tweening.TweenCallback)ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 5);
				Lua.TweenerProxy o = obj.SetChildDOLocalMoveX(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, o);
				return 1;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildDOLocalMoveX");
		}
		catch (Exception e)
		{
			// Same exception path as the other bindings: the C# exception becomes a Lua error.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Y-axis counterpart of the X binding. The numeric layout is identical, and which axis moves
	/// depends only on the widget method that is called.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetChildDOLocalMoveY(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (System.Single)LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (System.Single)LuaDLL.luaL_checknumber(L, 4);
				Lua.TweenerProxy o = obj.SetChildDOLocalMoveY(arg0, arg1, arg2);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (System.Single)LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (System.Single)LuaDLL.luaL_checknumber(L, 4);
				// A fifth value must be a TweenCallback, as in the other single-axis moves.
				DG.Tweening.TweenCallback arg3 = (DG.Tweening.TweenCallback)ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 5);
				Lua.TweenerProxy o = obj.SetChildDOLocalMoveY(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, o);
				return 1;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildDOLocalMoveY");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Z-axis counterpart of the X and Y bindings, with the same 4-or-5 value rule.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetChildDOLocalMoveZ(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (System.Single)LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (System.Single)LuaDLL.luaL_checknumber(L, 4);
				// The four-value form passes no callback, so it calls the three-argument overload
				// of the widget method.
				Lua.TweenerProxy o = obj.SetChildDOLocalMoveZ(arg0, arg1, arg2);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (System.Single)LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (System.Single)LuaDLL.luaL_checknumber(L, 4);
				DG.Tweening.TweenCallback arg3 = (DG.Tweening.TweenCallback)ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 5);
				Lua.TweenerProxy o = obj.SetChildDOLocalMoveZ(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, o);
				return 1;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildDOLocalMoveZ");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// SetChildDOLocalRotate accepts 4, 5 or 6 values. The rotate mode at slot 5 is optional, and a
	/// callback can only be given after it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetChildDOLocalRotate(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
				System.Single arg2 = (System.Single)LuaDLL.luaL_checknumber(L, 4);
				// Without a fifth value, the binding supplies RotateMode.Fast itself, so Lua
				// callers get that mode by default.
				Lua.TweenerProxy o = obj.SetChildDOLocalRotate(arg0, arg1, arg2, RotateMode.Fast);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
				System.Single arg2 = (System.Single)LuaDLL.luaL_checknumber(L, 4);
				// Slot 5 is fetched through a type-checked read against RotateMode and unboxed to
				// the enum.
				DG.Tweening.RotateMode arg3 = (DG.Tweening.RotateMode)ToLua.CheckObject(L, 5, typeof(DG.Tweening.RotateMode));
				Lua.TweenerProxy o = obj.SetChildDOLocalRotate(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 6)
			{
				// A callback needs all six values, so a Lua caller that wants only a callback must
				// still pass a rotate mode at slot 5. For example, pass RotateMode.Fast to match
				// the four-value default.
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
				System.Single arg2 = (System.Single)LuaDLL.luaL_checknumber(L, 4);
				DG.Tweening.RotateMode arg3 = (DG.Tweening.RotateMode)ToLua.CheckObject(L, 5, typeof(DG.Tweening.RotateMode));
				DG.Tweening.TweenCallback arg4 = (DG.Tweening.TweenCallback)ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 6);
				Lua.TweenerProxy o = obj.SetChildDOLocalRotate(arg0, arg1, arg2, arg3, arg4);
				ToLua.PushObject(L, o);
				return 1;
			}

			// Counts of 3 or 7 and above reach this error, since the three branches cover only 4,
			// 5 and 6.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildDOLocalRotate");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// SetChildDOScale reads a single float at slot 3, not a Vector3, together with the duration
	/// and an optional callback.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetChildDOScale(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				// Because this target is a scalar, a Lua vector passed at slot 3 does not fit this
				// binding.
				System.Single arg1 = (System.Single)LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (System.Single)LuaDLL.luaL_checknumber(L, 4);
				Lua.TweenerProxy o = obj.SetChildDOScale(arg0, arg1, arg2);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (System.Single)LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (System.Single)LuaDLL.luaL_checknumber(L, 4);
				DG.Tweening.TweenCallback arg3 = (DG.Tweening.TweenCallback)ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 5);
				Lua.TweenerProxy o = obj.SetChildDOScale(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, o);
				return 1;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildDOScale");
		}
		catch (Exception e)
		{
			// Exceptions from the scale call are converted here like those in every other binding.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// SetChildDOScaleX binding with the scalar layout: integer, float target, float duration,
	/// optional callback.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetChildDOScaleX(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (System.Single)LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (System.Single)LuaDLL.luaL_checknumber(L, 4);
				Lua.TweenerProxy o = obj.SetChildDOScaleX(arg0, arg1, arg2);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (System.Single)LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (System.Single)LuaDLL.luaL_checknumber(L, 4);
				// The callback delegate is converted only in this branch; the four-value branch
				// never reads a slot 5.
				DG.Tweening.TweenCallback arg3 = (DG.Tweening.TweenCallback)ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 5);
				Lua.TweenerProxy o = obj.SetChildDOScaleX(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, o);
				return 1;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildDOScaleX");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// SetChildDOScaleY binding, identical in slots and counts to the X version.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetChildDOScaleY(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (System.Single)LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (System.Single)LuaDLL.luaL_checknumber(L, 4);
				Lua.TweenerProxy o = obj.SetChildDOScaleY(arg0, arg1, arg2);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (System.Single)LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (System.Single)LuaDLL.luaL_checknumber(L, 4);
				DG.Tweening.TweenCallback arg3 = (DG.Tweening.TweenCallback)ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 5);
				Lua.TweenerProxy o = obj.SetChildDOScaleY(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, o);
				return 1;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildDOScaleY");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// SetChildDOScaleZ binding, completing the three single-axis scale wrappers with the same
	/// layout.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetChildDOScaleZ(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (System.Single)LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (System.Single)LuaDLL.luaL_checknumber(L, 4);
				// The four-value path calls the overload without a callback, just as the X and Y
				// bindings do.
				Lua.TweenerProxy o = obj.SetChildDOScaleZ(arg0, arg1, arg2);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (System.Single)LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (System.Single)LuaDLL.luaL_checknumber(L, 4);
				DG.Tweening.TweenCallback arg3 = (DG.Tweening.TweenCallback)ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 5);
				Lua.TweenerProxy o = obj.SetChildDOScaleZ(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, o);
				return 1;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildDOScaleZ");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// SetChildDORotate mirrors SetChildDOLocalRotate slot for slot, including the RotateMode.Fast
	/// default and the rule that a callback needs an explicit mode. Only the wrapped method
	/// differs.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetChildDORotate(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
				System.Single arg2 = (System.Single)LuaDLL.luaL_checknumber(L, 4);
				// The default mode here must stay in step with the local rotate binding if both
				// are meant to behave alike from Lua.
				Lua.TweenerProxy o = obj.SetChildDORotate(arg0, arg1, arg2, RotateMode.Fast);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
				System.Single arg2 = (System.Single)LuaDLL.luaL_checknumber(L, 4);
				DG.Tweening.RotateMode arg3 = (DG.Tweening.RotateMode)ToLua.CheckObject(L, 5, typeof(DG.Tweening.RotateMode));
				Lua.TweenerProxy o = obj.SetChildDORotate(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 6)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
				System.Single arg2 = (System.Single)LuaDLL.luaL_checknumber(L, 4);
				DG.Tweening.RotateMode arg3 = (DG.Tweening.RotateMode)ToLua.CheckObject(L, 5, typeof(DG.Tweening.RotateMode));
				// Six values mean slot 5 is the mode and slot 6 the callback. The order is fixed,
				// so a callback placed at slot 5 does not type-check as a RotateMode.
				DG.Tweening.TweenCallback arg4 = (DG.Tweening.TweenCallback)ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 6);
				Lua.TweenerProxy o = obj.SetChildDORotate(arg0, arg1, arg2, arg3, arg4);
				ToLua.PushObject(L, o);
				return 1;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildDORotate");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// SetChildDOLocalJump takes two more values than the moves: 6 without a callback and 7 with
	/// one. It returns a SequenceProxy rather than a TweenerProxy.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetChildDOLocalJump(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 6)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
				System.Single arg2 = (System.Single)LuaDLL.luaL_checknumber(L, 4);
				// Slot 5 is an integer and slot 6 a float. They go through the same truncating and
				// narrowing casts as slots 2 and 4, so 2.7 at slot 5 becomes 2.
				System.Int32 arg3 = (System.Int32)LuaDLL.luaL_checknumber(L, 5);
				System.Single arg4 = (System.Single)LuaDLL.luaL_checknumber(L, 6);
				// The sequence proxy is pushed the same way as the tweener proxies; only the
				// returned type differs.
				Lua.SequenceProxy o = obj.SetChildDOLocalJump(arg0, arg1, arg2, arg3, arg4);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 7)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
				System.Single arg2 = (System.Single)LuaDLL.luaL_checknumber(L, 4);
				System.Int32 arg3 = (System.Int32)LuaDLL.luaL_checknumber(L, 5);
				System.Single arg4 = (System.Single)LuaDLL.luaL_checknumber(L, 6);
				// The callback moves to slot 7 because the jump form already uses six slots.
				DG.Tweening.TweenCallback arg5 = (DG.Tweening.TweenCallback)ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 7);
				Lua.SequenceProxy o = obj.SetChildDOLocalJump(arg0, arg1, arg2, arg3, arg4, arg5);
				ToLua.PushObject(L, o);
				return 1;
			}

			// Counts of 4 or 5, valid for the other bindings, are rejected here, because this
			// method has no shorter overload.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildDOLocalJump");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// SetChildDOJump uses the same six-or-seven value layout and the SequenceProxy result as
	/// SetChildDOLocalJump.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetChildDOJump(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 6)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
				System.Single arg2 = (System.Single)LuaDLL.luaL_checknumber(L, 4);
				System.Int32 arg3 = (System.Int32)LuaDLL.luaL_checknumber(L, 5);
				System.Single arg4 = (System.Single)LuaDLL.luaL_checknumber(L, 6);
				Lua.SequenceProxy o = obj.SetChildDOJump(arg0, arg1, arg2, arg3, arg4);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 7)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
				System.Single arg2 = (System.Single)LuaDLL.luaL_checknumber(L, 4);
				System.Int32 arg3 = (System.Int32)LuaDLL.luaL_checknumber(L, 5);
				System.Single arg4 = (System.Single)LuaDLL.luaL_checknumber(L, 6);
				// As in the local jump, the callback is the seventh value and goes last to the
				// widget method.
				DG.Tweening.TweenCallback arg5 = (DG.Tweening.TweenCallback)ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 7);
				Lua.SequenceProxy o = obj.SetChildDOJump(arg0, arg1, arg2, arg3, arg4, arg5);
				ToLua.PushObject(L, o);
				return 1;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildDOJump");
		}
		catch (Exception e)
		{
			// The exception path is unchanged for the sequence-returning bindings.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// SetChildTextDOColor reads a UnityEngine.Color at slot 3 in place of a position. It keeps the
	/// 4-or-5 count rule and the optional callback of the move bindings.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetChildTextDOColor(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				// The color is converted from the Lua value at slot 3 by ToColor. The other slots
				// are read exactly as in the move bindings.
				UnityEngine.Color arg1 = ToLua.ToColor(L, 3);
				System.Single arg2 = (System.Single)LuaDLL.luaL_checknumber(L, 4);
				Lua.TweenerProxy o = obj.SetChildTextDOColor(arg0, arg1, arg2);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Color arg1 = ToLua.ToColor(L, 3);
				System.Single arg2 = (System.Single)LuaDLL.luaL_checknumber(L, 4);
				DG.Tweening.TweenCallback arg3 = (DG.Tweening.TweenCallback)ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 5);
				Lua.TweenerProxy o = obj.SetChildTextDOColor(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, o);
				return 1;
			}

			// Any count other than 4 or 5 ends here with an error naming the text color method.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildTextDOColor");
		}
		catch (Exception e)
		{
			// Last binding in this group; its exception path is the same as in every method above.
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
