/*
 * Exposes VELNOZOWidgetBase instance methods to Lua as static callbacks, one per method, in the
 * style ToLua uses. Each callback reads its arguments from the Lua stack of state L, with the
 * widget at position 1, converts them to C# types, forwards them to the instance method of the
 * same name, and returns the number of values it pushed back. Methods with optional trailing
 * parameters choose a branch from the stack height given by lua_gettop and fill the omitted
 * arguments with fixed defaults. Any exception from an argument check or from the widget call is
 * caught and raised again as a Lua error, so no managed exception escapes into the native Lua
 * runtime.
 */
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.Events;
using Object = UnityEngine.Object;

public partial class VELNOZO_VELNOZOWidgetBaseWrap
{
	/// <summary>
	/// The attribute marks the static method as callable from native Lua code, which ahead-of-time
	/// platforms such as IL2CPP require for delegates handed to unmanaged code. The int it returns
	/// is the count of results left on the Lua stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildInteractable(IntPtr L)
	{
		// The try covers the stack reads as well as the widget call, so a failed conversion and an
		// exception thrown inside SetChildInteractable both reach the same catch.
		try
		{
			// CheckArgsCount rejects any call whose stack height is not exactly 3 (the widget plus
			// two arguments), so extra trailing arguments raise an error instead of being ignored.
			ToLua.CheckArgsCount(L, 3);
			// Argument 1 must be a VELNOZOWidgetBase; anything else raises a Lua error here.
			VELNOZO.VELNOZOWidgetBase velnozoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			// luaL_checknumber yields a double, and the cast truncates toward zero, so a Lua value
			// of 3.7 becomes guideId 3 and -3.7 becomes -3. Every guideId in this class is read
			// the same way.
			int guideId = (int)LuaDLL.luaL_checknumber(L, 2);
			bool inter = LuaDLL.luaL_checkboolean(L, 3);
			velnozoWidgetBase.SetChildInteractable(guideId, inter);
			// Returning 0 means the call produces no results, so a Lua caller that reads one gets
			// nil.
			return 0;
		}
		catch (Exception e)
		{
			// toluaL_exception raises the caught managed exception as a Lua error on L, and its
			// int result is returned to satisfy the callback signature.
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildProgressInt64(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase velnozoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int guideId = (int)LuaDLL.luaL_checknumber(L, 2);
			// The 64-bit variant reads through tolua_checkint64 instead of luaL_checknumber,
			// because a double holds integers exactly only up to 2^53. A value such as 2^53 + 1
			// would otherwise round to 2^53.
			long num = LuaDLL.tolua_checkint64(L, 3);
			long max = LuaDLL.tolua_checkint64(L, 4);
			velnozoWidgetBase.SetChildProgressInt64(guideId, num, max);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildProgressUInt64(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase velnozoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int guideId = (int)LuaDLL.luaL_checknumber(L, 2);
			// This is the unsigned counterpart: tolua_checkuint64 keeps the range up to 2^64 - 1,
			// which neither long nor double can hold exactly.
			ulong num = LuaDLL.tolua_checkuint64(L, 3);
			ulong max = LuaDLL.tolua_checkuint64(L, 4);
			velnozoWidgetBase.SetChildProgressUInt64(guideId, num, max);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildProgressValue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase velnozoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int guideId = (int)LuaDLL.luaL_checknumber(L, 2);
			// Here both num and max are truncated to int, so a progress of 2.5 of 10 arrives as 2
			// of 10. SetChildUIProgressbar is the variant that takes floats.
			int num = (int)LuaDLL.luaL_checknumber(L, 3);
			int max = (int)LuaDLL.luaL_checknumber(L, 4);
			velnozoWidgetBase.SetChildProgressValue(guideId, num, max);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildProgressText(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase velnozoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int guideId = (int)LuaDLL.luaL_checknumber(L, 2);
			// Argument 3 is read with ToLua.CheckString before the widget is touched, so a failed
			// read leaves the widget unchanged.
			string str = ToLua.CheckString(L, 3);
			velnozoWidgetBase.SetChildProgressText(guideId, str);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildUIProgressbar(IntPtr L)
	{
		try
		{
			// lua_gettop gives the argument count including the widget, and that count alone
			// selects the overload. Argument types are checked only after a branch is chosen.
			int num = LuaDLL.lua_gettop(L);
			if (num == 4)
			{
				VELNOZO.VELNOZOWidgetBase velnozoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				int guideId = (int)LuaDLL.luaL_checknumber(L, 2);
				float value = (float)LuaDLL.luaL_checknumber(L, 3);
				float max = (float)LuaDLL.luaL_checknumber(L, 4);
				// The four-argument form passes smooth as true, so leaving out argument 5 behaves
				// like passing true. For example, (w, 3, 40, 100) becomes SetChildUIProgressbar(3,
				// 40f, 100f, true).
				velnozoWidgetBase.SetChildUIProgressbar(guideId, value, max, true);
				return 0;
			}
			if (num == 5)
			{
				VELNOZO.VELNOZOWidgetBase velnozoWidgetBase2 = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				int guideId2 = (int)LuaDLL.luaL_checknumber(L, 2);
				float value2 = (float)LuaDLL.luaL_checknumber(L, 3);
				float max2 = (float)LuaDLL.luaL_checknumber(L, 4);
				bool smooth = LuaDLL.luaL_checkboolean(L, 5);
				velnozoWidgetBase2.SetChildUIProgressbar(guideId2, value2, max2, smooth);
				return 0;
			}
			// Any other count, such as 3 or 6, ends here with a Lua error naming the method, and
			// no widget call is made.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildUIProgressbar");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildTextAlignment(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase velnozoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int guideId = (int)LuaDLL.luaL_checknumber(L, 2);
			// align is forwarded as a plain int. The wrapper does not check its range, so
			// SetChildTextAlignment alone decides how the value is interpreted.
			int align = (int)LuaDLL.luaL_checknumber(L, 3);
			velnozoWidgetBase.SetChildTextAlignment(guideId, align);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildLinkImageTextBuildFinishAction(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase velnozoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int guideId = (int)LuaDLL.luaL_checknumber(L, 2);
			// CheckDelegate<UnityAction> turns the Lua value at position 3 into a parameterless
			// UnityAction, which the widget method receives as its callback.
			UnityAction action = (UnityAction)ToLua.CheckDelegate<UnityAction>(L, 3);
			velnozoWidgetBase.SetChildLinkImageTextBuildFinishAction(guideId, action);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildLinkImageExTextBuildFinishAction(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase velnozoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int guideId = (int)LuaDLL.luaL_checknumber(L, 2);
			// This has the same argument layout as the LinkImageText wrapper above but forwards to
			// the LinkImageEx variant of the widget method.
			UnityAction action = (UnityAction)ToLua.CheckDelegate<UnityAction>(L, 3);
			velnozoWidgetBase.SetChildLinkImageExTextBuildFinishAction(guideId, action);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildLinkImageTextResetData(IntPtr L)
	{
		try
		{
			// Exactly two stack values are required, the widget and guideId, because the reset
			// takes no further data.
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase velnozoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int guideId = (int)LuaDLL.luaL_checknumber(L, 2);
			velnozoWidgetBase.SetChildLinkImageTextResetData(guideId);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildLinkImageTextMultiLineAction(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase velnozoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int guideId = (int)LuaDLL.luaL_checknumber(L, 2);
			// The delegate type here is UnityAction<bool>, so the converted callback takes one
			// boolean argument when the widget invokes it.
			UnityAction<bool> action = (UnityAction<bool>)ToLua.CheckDelegate<UnityAction<bool>>(L, 3);
			velnozoWidgetBase.SetChildLinkImageTextMultiLineAction(guideId, action);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildLinkImageTextClickAction(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase velnozoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int guideId = (int)LuaDLL.luaL_checknumber(L, 2);
			UnityAction action = (UnityAction)ToLua.CheckDelegate<UnityAction>(L, 3);
			velnozoWidgetBase.SetChildLinkImageTextClickAction(guideId, action);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildTMProText(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase velnozoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int guideId = (int)LuaDLL.luaL_checknumber(L, 2);
			// This has the same argument layout as SetChildProgressText (widget, guideId, string)
			// but forwards to the TMPro text method.
			string str = ToLua.CheckString(L, 3);
			velnozoWidgetBase.SetChildTMProText(guideId, str);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildTMProColor(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase velnozoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int guideId = (int)LuaDLL.luaL_checknumber(L, 2);
			// Unlike the other arguments in this class, the color is read with ToLua.ToColor
			// instead of a Check helper.
			Color cor = ToLua.ToColor(L, 3);
			velnozoWidgetBase.SetChildTMProColor(guideId, cor);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlayAudioSource(IntPtr L)
	{
		try
		{
			// PlayAudioSource accepts 2 to 10 stack values. Each extra argument fills the next
			// parameter of the nine-parameter widget method from left to right. The rest keep the
			// defaults: volumeRate 1f, loop false, startSecond 0f, continueTime 0, pitch 1f,
			// maxVolumeDistance 500f and playType 1.
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				VELNOZO.VELNOZOWidgetBase velnozoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				int id = (int)LuaDLL.luaL_checknumber(L, 2);
				// The id-only form calls the one-argument overload and pushes nothing. Unlike
				// counts 3 to 10, the Lua caller gets no value back from this form.
				velnozoWidgetBase.PlayAudioSource(id);
				return 0;
			}
			if (num == 3)
			{
				VELNOZO.VELNOZOWidgetBase velnozoWidgetBase2 = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				int id2 = (int)LuaDLL.luaL_checknumber(L, 2);
				int priority = (int)LuaDLL.luaL_checknumber(L, 3);
				// From 3 arguments on, the int returned by the widget is pushed and 1 is returned,
				// giving the Lua caller one result. For example, (w, 7, 2) plays id 7 at priority
				// 2 with every later parameter at its default.
				int ret = velnozoWidgetBase2.PlayAudioSource(id2, priority, 1f, false, 0f, 0, 1f, 500f, 1);
				LuaDLL.lua_pushinteger(L, ret);
				return 1;
			}
			if (num == 4)
			{
				VELNOZO.VELNOZOWidgetBase velnozoWidgetBase3 = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				int id3 = (int)LuaDLL.luaL_checknumber(L, 2);
				int priority2 = (int)LuaDLL.luaL_checknumber(L, 3);
				float volumeRate = (float)LuaDLL.luaL_checknumber(L, 4);
				// For example, (w, 7, 2, 0.5) arrives as PlayAudioSource(7, 2, 0.5f, false, 0f, 0,
				// 1f, 500f, 1), and the returned int is handed back to Lua.
				int ret2 = velnozoWidgetBase3.PlayAudioSource(id3, priority2, volumeRate, false, 0f, 0, 1f, 500f, 1);
				LuaDLL.lua_pushinteger(L, ret2);
				return 1;
			}
			if (num == 5)
			{
				VELNOZO.VELNOZOWidgetBase velnozoWidgetBase4 = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				int id4 = (int)LuaDLL.luaL_checknumber(L, 2);
				int priority3 = (int)LuaDLL.luaL_checknumber(L, 3);
				float volumeRate2 = (float)LuaDLL.luaL_checknumber(L, 4);
				bool loop = LuaDLL.luaL_checkboolean(L, 5);
				int ret3 = velnozoWidgetBase4.PlayAudioSource(id4, priority3, volumeRate2, loop, 0f, 0, 1f, 500f, 1);
				LuaDLL.lua_pushinteger(L, ret3);
				return 1;
			}
			if (num == 6)
			{
				VELNOZO.VELNOZOWidgetBase velnozoWidgetBase5 = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				int id5 = (int)LuaDLL.luaL_checknumber(L, 2);
				int priority4 = (int)LuaDLL.luaL_checknumber(L, 3);
				float volumeRate3 = (float)LuaDLL.luaL_checknumber(L, 4);
				bool loop2 = LuaDLL.luaL_checkboolean(L, 5);
				// startSecond is narrowed from double to float, so it keeps its fraction.
				// continueTime in the next branch is truncated to int instead, so 1.9 becomes 1.
				float startSecond = (float)LuaDLL.luaL_checknumber(L, 6);
				int ret4 = velnozoWidgetBase5.PlayAudioSource(id5, priority4, volumeRate3, loop2, startSecond, 0, 1f, 500f, 1);
				LuaDLL.lua_pushinteger(L, ret4);
				return 1;
			}
			if (num == 7)
			{
				VELNOZO.VELNOZOWidgetBase velnozoWidgetBase6 = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				int id6 = (int)LuaDLL.luaL_checknumber(L, 2);
				int priority5 = (int)LuaDLL.luaL_checknumber(L, 3);
				float volumeRate4 = (float)LuaDLL.luaL_checknumber(L, 4);
				bool loop3 = LuaDLL.luaL_checkboolean(L, 5);
				float startSecond2 = (float)LuaDLL.luaL_checknumber(L, 6);
				int continueTime = (int)LuaDLL.luaL_checknumber(L, 7);
				int ret5 = velnozoWidgetBase6.PlayAudioSource(id6, priority5, volumeRate4, loop3, startSecond2, continueTime, 1f, 500f, 1);
				LuaDLL.lua_pushinteger(L, ret5);
				return 1;
			}
			if (num == 8)
			{
				VELNOZO.VELNOZOWidgetBase velnozoWidgetBase7 = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				int id7 = (int)LuaDLL.luaL_checknumber(L, 2);
				int priority6 = (int)LuaDLL.luaL_checknumber(L, 3);
				float volumeRate5 = (float)LuaDLL.luaL_checknumber(L, 4);
				bool loop4 = LuaDLL.luaL_checkboolean(L, 5);
				float startSecond3 = (float)LuaDLL.luaL_checknumber(L, 6);
				int continueTime2 = (int)LuaDLL.luaL_checknumber(L, 7);
				// pitch replaces the 1f default only when at least 8 stack values are present.
				// maxVolumeDistance (500f) and playType (1) still take their defaults here.
				float pitch = (float)LuaDLL.luaL_checknumber(L, 8);
				int ret6 = velnozoWidgetBase7.PlayAudioSource(id7, priority6, volumeRate5, loop4, startSecond3, continueTime2, pitch, 500f, 1);
				LuaDLL.lua_pushinteger(L, ret6);
				return 1;
			}
			if (num == 9)
			{
				VELNOZO.VELNOZOWidgetBase velnozoWidgetBase8 = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				int id8 = (int)LuaDLL.luaL_checknumber(L, 2);
				int priority7 = (int)LuaDLL.luaL_checknumber(L, 3);
				float volumeRate6 = (float)LuaDLL.luaL_checknumber(L, 4);
				bool loop5 = LuaDLL.luaL_checkboolean(L, 5);
				float startSecond4 = (float)LuaDLL.luaL_checknumber(L, 6);
				int continueTime3 = (int)LuaDLL.luaL_checknumber(L, 7);
				float pitch2 = (float)LuaDLL.luaL_checknumber(L, 8);
				float maxVolumeDistance = (float)LuaDLL.luaL_checknumber(L, 9);
				int ret7 = velnozoWidgetBase8.PlayAudioSource(id8, priority7, volumeRate6, loop5, startSecond4, continueTime3, pitch2, maxVolumeDistance, 1);
				LuaDLL.lua_pushinteger(L, ret7);
				return 1;
			}
			if (num == 10)
			{
				VELNOZO.VELNOZOWidgetBase velnozoWidgetBase9 = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				int id9 = (int)LuaDLL.luaL_checknumber(L, 2);
				int priority8 = (int)LuaDLL.luaL_checknumber(L, 3);
				float volumeRate7 = (float)LuaDLL.luaL_checknumber(L, 4);
				bool loop6 = LuaDLL.luaL_checkboolean(L, 5);
				float startSecond5 = (float)LuaDLL.luaL_checknumber(L, 6);
				int continueTime4 = (int)LuaDLL.luaL_checknumber(L, 7);
				float pitch3 = (float)LuaDLL.luaL_checknumber(L, 8);
				float maxVolumeDistance2 = (float)LuaDLL.luaL_checknumber(L, 9);
				int playType = (int)LuaDLL.luaL_checknumber(L, 10);
				// With ten stack values every parameter comes from Lua, and no default applies.
				int ret8 = velnozoWidgetBase9.PlayAudioSource(id9, priority8, volumeRate7, loop6, startSecond5, continueTime4, pitch3, maxVolumeDistance2, playType);
				LuaDLL.lua_pushinteger(L, ret8);
				return 1;
			}
			// Counts below 2 or above 10 fall through to this error.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.PlayAudioSource");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StopAudioSource(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase velnozoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			// This wrapper and the next four all take a pid at position 2, truncate it to int and
			// forward it unchanged. None of them checks whether the value was previously returned
			// by PlayAudioSource.
			int pid = (int)LuaDLL.luaL_checknumber(L, 2);
			velnozoWidgetBase.StopAudioSource(pid);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PauseAudioSource(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase velnozoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int pid = (int)LuaDLL.luaL_checknumber(L, 2);
			velnozoWidgetBase.PauseAudioSource(pid);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ContinueAudioSource(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase velnozoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int pid = (int)LuaDLL.luaL_checknumber(L, 2);
			velnozoWidgetBase.ContinueAudioSource(pid);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetAudioSourceVolume(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase velnozoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int pid = (int)LuaDLL.luaL_checknumber(L, 2);
			// volumeRate is narrowed from double to float before it is passed to the widget.
			float volumeRate = (float)LuaDLL.luaL_checknumber(L, 3);
			velnozoWidgetBase.SetAudioSourceVolume(pid, volumeRate);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetAudioSourceMute(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase velnozoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int pid = (int)LuaDLL.luaL_checknumber(L, 2);
			// The mute flag is read with luaL_checkboolean, like every boolean in this class.
			bool mute = LuaDLL.luaL_checkboolean(L, 3);
			velnozoWidgetBase.SetAudioSourceMute(pid, mute);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildButtonClick(IntPtr L)
	{
		try
		{
			// SetChildButtonClick accepts 3, 4 or 5 stack values. The omitted trailing values
			// default to buttonSelect true and buttonTriggerRange 100.
			int num = LuaDLL.lua_gettop(L);
			if (num == 3)
			{
				VELNOZO.VELNOZOWidgetBase velnozoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				int guideId = (int)LuaDLL.luaL_checknumber(L, 2);
				UnityAction action = (UnityAction)ToLua.CheckDelegate<UnityAction>(L, 3);
				// For example, (w, 12, fn) becomes SetChildButtonClick(12, fn, true, 100).
				velnozoWidgetBase.SetChildButtonClick(guideId, action, true, 100);
				return 0;
			}
			if (num == 4)
			{
				VELNOZO.VELNOZOWidgetBase velnozoWidgetBase2 = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				int guideId2 = (int)LuaDLL.luaL_checknumber(L, 2);
				UnityAction action2 = (UnityAction)ToLua.CheckDelegate<UnityAction>(L, 3);
				bool buttonSelect = LuaDLL.luaL_checkboolean(L, 4);
				velnozoWidgetBase2.SetChildButtonClick(guideId2, action2, buttonSelect, 100);
				return 0;
			}
			if (num == 5)
			{
				VELNOZO.VELNOZOWidgetBase velnozoWidgetBase3 = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				int guideId3 = (int)LuaDLL.luaL_checknumber(L, 2);
				UnityAction action3 = (UnityAction)ToLua.CheckDelegate<UnityAction>(L, 3);
				bool buttonSelect2 = LuaDLL.luaL_checkboolean(L, 4);
				// buttonTriggerRange replaces the default 100 only in the five-argument form, and
				// it is truncated to int like the other whole-number arguments.
				int buttonTriggerRange = (int)LuaDLL.luaL_checknumber(L, 5);
				velnozoWidgetBase3.SetChildButtonClick(guideId3, action3, buttonSelect2, buttonTriggerRange);
				return 0;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildButtonClick");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildButtonSelect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase velnozoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int guideId = (int)LuaDLL.luaL_checknumber(L, 2);
			// Only the guideId is forwarded, so the selected child depends entirely on that id.
			velnozoWidgetBase.SetChildButtonSelect(guideId);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildClick(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase velnozoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int guideId = (int)LuaDLL.luaL_checknumber(L, 2);
			// switchType is passed on as a raw string. Which values are accepted is decided inside
			// SetChildClick, not here.
			string switchType = ToLua.CheckString(L, 3);
			bool visible = LuaDLL.luaL_checkboolean(L, 4);
			velnozoWidgetBase.SetChildClick(guideId, switchType, visible);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildLongTouch(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			VELNOZO.VELNOZOWidgetBase velnozoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int guideId = (int)LuaDLL.luaL_checknumber(L, 2);
			int time = (int)LuaDLL.luaL_checknumber(L, 3);
			// time is truncated to int, while triggerFrequency keeps its fraction as a float. A
			// frequency of 0.25 survives, but a time of 0.25 becomes 0.
			float triggerFrequency = (float)LuaDLL.luaL_checknumber(L, 4);
			// The Lua function at position 5 becomes an Action<int>, so it is called with one
			// integer argument.
			Action<int> func = (Action<int>)ToLua.CheckDelegate<Action<int>>(L, 5);
			velnozoWidgetBase.SetChildLongTouch(guideId, time, triggerFrequency, func);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildLongPress(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			VELNOZO.VELNOZOWidgetBase velnozoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int guideId = (int)LuaDLL.luaL_checknumber(L, 2);
			int time = (int)LuaDLL.luaL_checknumber(L, 3);
			// Two callbacks, start and stop, are read from positions 4 and 5. If either conversion
			// fails, the error is raised before SetChildLongPress is called.
			Action<int> start = (Action<int>)ToLua.CheckDelegate<Action<int>>(L, 4);
			Action<int> stop = (Action<int>)ToLua.CheckDelegate<Action<int>>(L, 5);
			velnozoWidgetBase.SetChildLongPress(guideId, time, start, stop);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildLongPressStop(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase velnozoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			// As in the other single-id wrappers, guideId is truncated to int before
			// SetChildLongPressStop runs, and nothing is returned to Lua.
			int guideId = (int)LuaDLL.luaL_checknumber(L, 2);
			velnozoWidgetBase.SetChildLongPressStop(guideId);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
}
