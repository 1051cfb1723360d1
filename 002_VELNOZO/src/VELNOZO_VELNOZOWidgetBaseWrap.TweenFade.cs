/*
 * Exposes tween-starting methods of VELNOZO.VELNOZOWidgetBase to Lua as static callbacks that read
 * their arguments from the Lua stack. Each callback counts the stack values and picks the widget
 * overload whose parameter count matches. It converts each slot to the C# type that overload
 * expects, calls the method on the widget in slot 1, and pushes the returned Lua.TweenerProxy back
 * as the single result. A count with no matching overload raises a Lua error naming the method,
 * and a C# exception thrown while converting or calling becomes a Lua error instead. The callbacks
 * share no state; each works only on the stack it is given.
 */
using System;
using LuaInterface;

public partial class VELNOZO_VELNOZOWidgetBaseWrap
{
	/// <summary>
	/// The attribute lets this static method be handed to the native Lua library as a LuaCSFunction
	/// pointer, which ahead-of-time compiled platforms need before native code can call back into
	/// managed code.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetChildImageDOColor(IntPtr L)
	{
		// The try covers the whole body so that argument conversion, the widget call and the push
		// all report failures through the catch below, not as a C# exception leaving the callback.
		try
		{
			// lua_gettop counts every value passed, including the widget itself. A Lua call such
			// as w:SetChildImageDOColor(1, c, 0.5) arrives with count 4.
			int count = LuaDLL.lua_gettop(L);

			// Four values select the overload without a callback, and five add a TweenCallback in
			// slot 5. Any other count falls through to the error branch.
			if (count == 4)
			{
				// Slot 1 holds the widget; CheckObject checks its type and the cast gives the
				// typed reference the call needs.
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				// The Lua number arrives as a double and the explicit cast truncates toward zero,
				// so 2.9 becomes 2 and -1.5 becomes -1. luaL_checknumber raises a Lua argument
				// error if the slot is not a number.
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				// ToColor reads a Unity Color from slot 3; unlike the numeric slots, this one is
				// not read through a check call.
				UnityEngine.Color arg1 = ToLua.ToColor(L, 3);
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				// The converted arguments are forwarded unchanged, and whatever proxy the widget
				// method returns becomes the result.
				Lua.TweenerProxy o = obj.SetChildImageDOColor(arg0, arg1, arg2);
				// The proxy is pushed onto the same stack the arguments came from, so the script
				// receives it as the call's return value.
				ToLua.PushObject(L, o);
				// Returning 1 tells Lua that exactly one value, the pushed proxy, is the result.
				return 1;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Color arg1 = ToLua.ToColor(L, 3);
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				// CheckDelegate turns the Lua function in slot 5 into a TweenCallback delegate,
				// and the cast gives the exact delegate type the overload takes.
				DG.Tweening.TweenCallback arg3 = (DG.Tweening.TweenCallback)(ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 5));
				Lua.TweenerProxy o = obj.SetChildImageDOColor(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// The message names the C# method, so a Lua call with the wrong number of values
				// can be traced to this wrapper. The returned int keeps the callback's signature.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildImageDOColor");
			}
		}
		catch (Exception e)
		{
			// toluaL_exception converts the caught C# exception into a Lua error, so a bad
			// argument or a failure inside the widget method surfaces on the Lua side.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same dispatch as SetChildImageDOColor, except that slot 3 is read as a number instead of a
	/// Color. Every argument after the widget is numeric apart from the optional callback.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetChildTextDOFade(IntPtr L)
	{
		try
		{
			// Counting the widget, four values mean three numbers, as in w:SetChildTextDOFade(0,
			// 1, 0.25).
			int count = LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				// Slots 3 and 4 are narrowed from double to float, which can drop precision beyond
				// about seven significant digits.
				System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				Lua.TweenerProxy o = obj.SetChildTextDOFade(arg0, arg1, arg2);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				// Slot 5 is read only in this branch, so leaving the callback out selects the
				// shorter overload rather than passing a null delegate.
				DG.Tweening.TweenCallback arg3 = (DG.Tweening.TweenCallback)(ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 5));
				Lua.TweenerProxy o = obj.SetChildTextDOFade(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// Reached for three or fewer values, or six or more; neither matches an overload.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildTextDOFade");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Uses the same slot types as SetChildTextDOFade: an integer, two numbers and an optional
	/// callback. The call is forwarded to the sprite renderer variant.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetChildSpriteRendererDOFade(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Four values call the three-argument overload with no callback.
			if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				Lua.TweenerProxy o = obj.SetChildSpriteRendererDOFade(arg0, arg1, arg2);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				// The callback slot is always the last one, slot 5 here, after both numbers.
				DG.Tweening.TweenCallback arg3 = (DG.Tweening.TweenCallback)(ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 5));
				Lua.TweenerProxy o = obj.SetChildSpriteRendererDOFade(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildSpriteRendererDOFade");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Has the same layout as SetChildImageDOColor: an integer in slot 2, a Color in slot 3, a
	/// number in slot 4 and an optional callback in slot 5.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetChildSpriteRendererDOColor(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				// As with the image variant, the Color comes from ToColor rather than a check
				// call.
				UnityEngine.Color arg1 = ToLua.ToColor(L, 3);
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				Lua.TweenerProxy o = obj.SetChildSpriteRendererDOColor(arg0, arg1, arg2);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Color arg1 = ToLua.ToColor(L, 3);
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				DG.Tweening.TweenCallback arg3 = (DG.Tweening.TweenCallback)(ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 5));
				Lua.TweenerProxy o = obj.SetChildSpriteRendererDOColor(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildSpriteRendererDOColor");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Uses the all-numeric layout of SetChildTextDOFade and forwards to the image fade method.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetChildImageDOFade(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				Lua.TweenerProxy o = obj.SetChildImageDOFade(arg0, arg1, arg2);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				DG.Tweening.TweenCallback arg3 = (DG.Tweening.TweenCallback)(ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 5));
				Lua.TweenerProxy o = obj.SetChildImageDOFade(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildImageDOFade");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Unlike the other wrappers here, this one tests the widget reference for null before calling
	/// through it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetChildCanvasGroupDOFade(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				// o starts as null. When the widget reference is null the call is skipped and the
				// null proxy is still pushed, so Lua gets a result instead of an error.
				Lua.TweenerProxy o = null;

				// The reference is read before this test, so slots 2 to 4 are still converted and
				// checked even when the call is skipped.
				if (obj != null)
				{
					o = obj.SetChildCanvasGroupDOFade(arg0, arg1, arg2);
				}

				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				DG.Tweening.TweenCallback arg3 = (DG.Tweening.TweenCallback)(ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 5));
				// The callback in slot 5 is converted before the null test, so a non-function
				// there still raises an error even when the widget is null.
				Lua.TweenerProxy o = null;

				if (obj != null)
				{
					o = obj.SetChildCanvasGroupDOFade(arg0, arg1, arg2, arg3);
				}

				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildCanvasGroupDOFade");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Uses the same numeric layout again and forwards to the TextMeshProUGUI fade on the widget.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetChildTextMeshProUGUIDOFade(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Four values select the overload without a callback, and five add one in slot 5.
			if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				Lua.TweenerProxy o = obj.SetChildTextMeshProUGUIDOFade(arg0, arg1, arg2);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				DG.Tweening.TweenCallback arg3 = (DG.Tweening.TweenCallback)(ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 5));
				Lua.TweenerProxy o = obj.SetChildTextMeshProUGUIDOFade(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildTextMeshProUGUIDOFade");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Uses the numeric layout shared by the fade wrappers and forwards to the image fill amount
	/// method.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetChildImageDOFillAmount(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				// Slot 3 is narrowed to float like the other numeric slots, and no range check is
				// made here.
				System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				Lua.TweenerProxy o = obj.SetChildImageDOFillAmount(arg0, arg1, arg2);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				DG.Tweening.TweenCallback arg3 = (DG.Tweening.TweenCallback)(ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 5));
				Lua.TweenerProxy o = obj.SetChildImageDOFillAmount(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildImageDOFillAmount");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Accepts four to six values: an integer, a Vector3, a number, then an optional rotate mode
	/// and an optional callback.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetChildDORotation(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				// ToVector3 reads a Unity Vector3 from slot 3.
				UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				// When no mode is supplied, the wrapper passes RotateMode.Fast explicitly, so the
				// four-value form always uses that mode.
				Lua.TweenerProxy o = obj.SetChildDORotation(arg0, arg1, arg2, DG.Tweening.RotateMode.Fast);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				// The mode is read with CheckObject against the RotateMode type, and the cast then
				// unboxes it to the enum.
				DG.Tweening.RotateMode arg3 = (DG.Tweening.RotateMode)ToLua.CheckObject(L, 5, typeof(DG.Tweening.RotateMode));
				Lua.TweenerProxy o = obj.SetChildDORotation(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 6)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				DG.Tweening.RotateMode arg3 = (DG.Tweening.RotateMode)ToLua.CheckObject(L, 5, typeof(DG.Tweening.RotateMode));
				DG.Tweening.TweenCallback arg4 = (DG.Tweening.TweenCallback)(ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 6));
				Lua.TweenerProxy o = obj.SetChildDORotation(arg0, arg1, arg2, arg3, arg4);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// Seven or more values, or three or fewer, end here.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildDORotation");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Accepts four to seven values. Each extra value fills the next trailing parameter of the
	/// widget overload: an integer in slot 5, a number in slot 6 and a callback in slot 7.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetChildDOPunchPosition(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The shortest form passes just the integer, the Vector3 and one number, so the
			// overload's own defaults apply to everything after them.
			if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				Lua.TweenerProxy o = obj.SetChildDOPunchPosition(arg0, arg1, arg2);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				// Slot 5 is truncated to an integer in the same way as slot 2, so 3.7 becomes 3.
				System.Int32 arg3 = (System.Int32)LuaDLL.luaL_checknumber(L, 5);
				Lua.TweenerProxy o = obj.SetChildDOPunchPosition(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 6)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				System.Int32 arg3 = (System.Int32)LuaDLL.luaL_checknumber(L, 5);
				// Slot 6 is narrowed to float. Skipping it is only possible by also skipping the
				// callback.
				System.Single arg4 = (float)LuaDLL.luaL_checknumber(L, 6);
				Lua.TweenerProxy o = obj.SetChildDOPunchPosition(arg0, arg1, arg2, arg3, arg4);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 7)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				System.Int32 arg3 = (System.Int32)LuaDLL.luaL_checknumber(L, 5);
				System.Single arg4 = (float)LuaDLL.luaL_checknumber(L, 6);
				// The callback can only come in slot 7, so a Lua caller that wants one must pass
				// both slots 5 and 6 first.
				DG.Tweening.TweenCallback arg5 = (DG.Tweening.TweenCallback)(ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 7));
				Lua.TweenerProxy o = obj.SetChildDOPunchPosition(arg0, arg1, arg2, arg3, arg4, arg5);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildDOPunchPosition");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Uses the same four-to-seven value layout as SetChildDOPunchPosition and forwards to the
	/// rotation punch.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetChildDOPunchRotation(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				Lua.TweenerProxy o = obj.SetChildDOPunchRotation(arg0, arg1, arg2);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				// Slot 5 is converted by truncation, as in the position variant.
				System.Int32 arg3 = (System.Int32)LuaDLL.luaL_checknumber(L, 5);
				Lua.TweenerProxy o = obj.SetChildDOPunchRotation(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 6)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				System.Int32 arg3 = (System.Int32)LuaDLL.luaL_checknumber(L, 5);
				System.Single arg4 = (float)LuaDLL.luaL_checknumber(L, 6);
				Lua.TweenerProxy o = obj.SetChildDOPunchRotation(arg0, arg1, arg2, arg3, arg4);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 7)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				System.Int32 arg3 = (System.Int32)LuaDLL.luaL_checknumber(L, 5);
				System.Single arg4 = (float)LuaDLL.luaL_checknumber(L, 6);
				// With seven values, slot 7 must hold a function or CheckDelegate raises an error.
				DG.Tweening.TweenCallback arg5 = (DG.Tweening.TweenCallback)(ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 7));
				Lua.TweenerProxy o = obj.SetChildDOPunchRotation(arg0, arg1, arg2, arg3, arg4, arg5);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildDOPunchRotation");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Uses the same layout once more and forwards to the scale punch. A call with a callback must
	/// also supply slots 5 and 6.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetChildDOPunchScale(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				Lua.TweenerProxy o = obj.SetChildDOPunchScale(arg0, arg1, arg2);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				System.Int32 arg3 = (System.Int32)LuaDLL.luaL_checknumber(L, 5);
				Lua.TweenerProxy o = obj.SetChildDOPunchScale(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 6)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				// Both optional numeric slots are read here, but the callback slot is not.
				System.Int32 arg3 = (System.Int32)LuaDLL.luaL_checknumber(L, 5);
				System.Single arg4 = (float)LuaDLL.luaL_checknumber(L, 6);
				Lua.TweenerProxy o = obj.SetChildDOPunchScale(arg0, arg1, arg2, arg3, arg4);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 7)
			{
				VELNOZO.VELNOZOWidgetBase obj = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				System.Int32 arg3 = (System.Int32)LuaDLL.luaL_checknumber(L, 5);
				System.Single arg4 = (float)LuaDLL.luaL_checknumber(L, 6);
				// The callback in slot 7 is turned into a TweenCallback for the six-argument
				// overload.
				DG.Tweening.TweenCallback arg5 = (DG.Tweening.TweenCallback)(ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 7));
				Lua.TweenerProxy o = obj.SetChildDOPunchScale(arg0, arg1, arg2, arg3, arg4, arg5);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// Counts outside four to seven reach this error branch.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildDOPunchScale");
			}
		}
		catch (Exception e)
		{
			// Errors from every branch of this method, including argument conversion, are reported
			// here as a Lua error.
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
