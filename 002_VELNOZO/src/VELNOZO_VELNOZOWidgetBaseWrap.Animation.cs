/*
 * Exposes child-level calls of VELNOZO.VELNOZOWidgetBase to Lua scripts as static callbacks: clone
 * lookup, animation and sprite-renderer animation control, graying, quality marks, guide masks and
 * model display. Each callback checks the Lua stack and converts Lua numbers, strings, booleans,
 * arrays and functions into C# values. It then forwards them to the widget method of the same name
 * and pushes back any result. Bindings with a fixed arity check the exact argument count first.
 * Bindings for methods with optional parameters branch on the stack height and fill omitted
 * trailing parameters with constants. Exceptions thrown inside each try block are caught and
 * turned into Lua errors, and the callbacks share no state with one another.
 */
using System;
using LuaInterface;

/// <summary>
/// Wrapper class that binds child-widget calls on VELNOZO.VELNOZOWidgetBase to Lua. Each binding reads
/// its arguments by stack position, where position 1 is the widget itself, and returns the number
/// of values it pushed back to Lua.
/// </summary>
public partial class VELNOZO_VELNOZOWidgetBaseWrap
{
	/// <summary>
	/// Reads the widget, a numeric index and a string key, and pushes the child widget found for
	/// that pair back to Lua. The attribute marks the static method as a native callback, which
	/// ahead-of-time compiled builds need before the Lua runtime may call it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetChildCloneWidgetByKey(IntPtr L)
	{
		try
		{
			// Raises a Lua error unless exactly three values are on the stack, the widget plus two
			// arguments, so an extra or missing argument never reaches the widget call.
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase widget = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			// Lua numbers arrive as doubles and the cast truncates toward zero, so 2.9 becomes 2
			// and -1.5 becomes -1; a fractional index selects the lower whole number without
			// complaint.
			int nTPLIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			string nTPLKey = ToLua.CheckString(L, 3);
			VELNOZO.VELNOZOWidgetBase childCloneWidgetByKey = widget.GetChildCloneWidgetByKey(nTPLIndex, nTPLKey);
			ToLua.Push(L, childCloneWidgetByKey);
			// The returned 1 tells Lua that exactly one value was pushed as the call's result.
			return 1;
		}
		catch (Exception e)
		{
			// Converts any exception from the argument checks or from the widget call into a Lua
			// error and returns that call's result, so the C# exception is not left to unwind
			// through the native Lua frames.
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Same argument shape as the clone-widget lookup, but it pushes the child's position as a
	/// Vector3 for its single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetChildClonePositionByKey(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase widget = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int nTPLIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			string nTPLKey = ToLua.CheckString(L, 3);
			UnityEngine.Vector3 childClonePositionByKey = widget.GetChildClonePositionByKey(nTPLIndex, nTPLKey);
			ToLua.Push(L, childClonePositionByKey);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Forwards an index and an integer level to the widget and returns 0, because the call yields
	/// nothing for Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildQualityEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase widget = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int nTPLIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			int level = (int)LuaDLL.luaL_checknumber(L, 3);
			widget.SetChildQualityEffect(nTPLIndex, level);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Sets the current frame of a child's animation. Both the index and the frame are truncated
	/// from Lua numbers, so a frame of 4.7 is applied as 4.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildAnimationCurrentFrame(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase widget = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int nTPLIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			int currentFrame = (int)LuaDLL.luaL_checknumber(L, 3);
			widget.SetChildAnimationCurrentFrame(nTPLIndex, currentFrame);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Binds a method with optional trailing parameters by dispatching on stack height instead of
	/// calling CheckArgsCount. Three values give a looping animation with no completion callback,
	/// four add the loop flag, and five add a UnityAction callback.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildAnimationStringID(IntPtr L)
	{
		// The height counts the widget itself, so a Lua call that passes only an index and a name
		// gives 3.
		int count = LuaDLL.lua_gettop(L);
		try
		{
			int nTPLIndex;
			if (count == 3)
			{
				VELNOZO.VELNOZOWidgetBase widget = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				nTPLIndex = (int)LuaDLL.luaL_checknumber(L, 2);
				string name = ToLua.CheckString(L, 3);
				// The omitted loop flag defaults to true and the omitted callback to null. For
				// example, (widget, 2, "run") plays "run" looping with no callback.
				widget.SetChildAnimationStringID(nTPLIndex, name, true, null);
				return 0;
			}
			if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase widget = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				nTPLIndex = (int)LuaDLL.luaL_checknumber(L, 2);
				string name = ToLua.CheckString(L, 3);
				bool isLoop = LuaDLL.luaL_checkboolean(L, 4);
				widget.SetChildAnimationStringID(nTPLIndex, name, isLoop, null);
				return 0;
			}
			if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase widget = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				nTPLIndex = (int)LuaDLL.luaL_checknumber(L, 2);
				string name = ToLua.CheckString(L, 3);
				bool isLoop = LuaDLL.luaL_checkboolean(L, 4);
				// CheckDelegate converts the value at position 5 into a UnityAction, which is
				// passed on as the last argument.
				UnityEngine.Events.UnityAction onComplete = (UnityEngine.Events.UnityAction)ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 5);
				widget.SetChildAnimationStringID(nTPLIndex, name, isLoop, onComplete);
				return 0;
			}
			// Any other height, such as 2 or 6, ends here with a Lua error that names the method.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildAnimationStringID");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildAnimationStatus(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase widget = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int nTPLIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			int status = (int)LuaDLL.luaL_checknumber(L, 3);
			widget.SetChildAnimationStatus(nTPLIndex, status);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Uses the same dispatch as the string-name variant, but selects the animation by integer ID
	/// and takes no callback. Three values loop by default, four pass an explicit loop flag, and
	/// anything else is rejected.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildAnimationID(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		try
		{
			int nTPLIndex;
			if (count == 3)
			{
				VELNOZO.VELNOZOWidgetBase widget = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				nTPLIndex = (int)LuaDLL.luaL_checknumber(L, 2);
				int nTAnimationID = (int)LuaDLL.luaL_checknumber(L, 3);
				// With three values the loop flag defaults to true.
				widget.SetChildAnimationID(nTPLIndex, nTAnimationID, true);
				return 0;
			}
			if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase widget = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				nTPLIndex = (int)LuaDLL.luaL_checknumber(L, 2);
				int nTAnimationID = (int)LuaDLL.luaL_checknumber(L, 3);
				bool isLoop = LuaDLL.luaL_checkboolean(L, 4);
				widget.SetChildAnimationID(nTPLIndex, nTAnimationID, isLoop);
				return 0;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildAnimationID");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Sprite-renderer counterpart of the quality-effect binding: index and level are truncated to
	/// ints and forwarded, and nothing is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildSpriteRendererAnimationEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase widget = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int nTPLIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			int level = (int)LuaDLL.luaL_checknumber(L, 3);
			widget.SetChildSpriteRendererAnimationEffect(nTPLIndex, level);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Sets a frame on the child's sprite-renderer animation; both arguments are truncated from Lua
	/// numbers before the call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildSpriteRendererAnimationCurrentFrame(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase widget = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int nTPLIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			int currentFrame = (int)LuaDLL.luaL_checknumber(L, 3);
			widget.SetChildSpriteRendererAnimationCurrentFrame(nTPLIndex, currentFrame);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Mirrors SetChildAnimationStringID for the sprite-renderer animation, with the same heights
	/// and defaults. Three values loop with no callback, four take the loop flag, and five add a
	/// UnityAction.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildSpriteRendererAnimationStringID(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		try
		{
			int nTPLIndex;
			if (count == 3)
			{
				VELNOZO.VELNOZOWidgetBase widget = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				nTPLIndex = (int)LuaDLL.luaL_checknumber(L, 2);
				string name = ToLua.CheckString(L, 3);
				widget.SetChildSpriteRendererAnimationStringID(nTPLIndex, name, true, null);
				return 0;
			}
			if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase widget = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				nTPLIndex = (int)LuaDLL.luaL_checknumber(L, 2);
				string name = ToLua.CheckString(L, 3);
				bool isLoop = LuaDLL.luaL_checkboolean(L, 4);
				widget.SetChildSpriteRendererAnimationStringID(nTPLIndex, name, isLoop, null);
				return 0;
			}
			if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase widget = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				nTPLIndex = (int)LuaDLL.luaL_checknumber(L, 2);
				string name = ToLua.CheckString(L, 3);
				bool isLoop = LuaDLL.luaL_checkboolean(L, 4);
				UnityEngine.Events.UnityAction onComplete = (UnityEngine.Events.UnityAction)ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 5);
				widget.SetChildSpriteRendererAnimationStringID(nTPLIndex, name, isLoop, onComplete);
				return 0;
			}
			// Stack heights outside 3 to 5 raise a Lua error that names this method.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildSpriteRendererAnimationStringID");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Status is passed as a plain int; this binding does not check which values are accepted.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildSpriteRendererAnimationStatus(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase widget = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int nTPLIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			int status = (int)LuaDLL.luaL_checknumber(L, 3);
			widget.SetChildSpriteRendererAnimationStatus(nTPLIndex, status);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Sprite-renderer counterpart of SetChildAnimationID. Three values loop by default, four pass
	/// the loop flag, and other heights raise an error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildSpriteRendererAnimationID(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		try
		{
			int nTPLIndex;
			if (count == 3)
			{
				VELNOZO.VELNOZOWidgetBase widget = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				nTPLIndex = (int)LuaDLL.luaL_checknumber(L, 2);
				int nTAnimationID = (int)LuaDLL.luaL_checknumber(L, 3);
				widget.SetChildSpriteRendererAnimationID(nTPLIndex, nTAnimationID, true);
				return 0;
			}
			if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase widget = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				nTPLIndex = (int)LuaDLL.luaL_checknumber(L, 2);
				int nTAnimationID = (int)LuaDLL.luaL_checknumber(L, 3);
				bool isLoop = LuaDLL.luaL_checkboolean(L, 4);
				widget.SetChildSpriteRendererAnimationID(nTPLIndex, nTAnimationID, isLoop);
				return 0;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildSpriteRendererAnimationID");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Forwards an on/off gray flag for the child at the index; exactly three values are required.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildUIGray(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase widget = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int nTPLIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			bool isGray = LuaDLL.luaL_checkboolean(L, 3);
			widget.SetChildUIGray(nTPLIndex, isGray);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Same shape as SetChildUIGray but calls the widget's ImageEx variant, so the binding a script
	/// calls decides which widget method handles the graying.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildImageExGray(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase widget = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int nTPLIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			bool isGray = LuaDLL.luaL_checkboolean(L, 3);
			widget.SetChildImageExGray(nTPLIndex, isGray);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Dispatches on stack height to fill two optional flags. Three values pass false for both,
	/// four supply the child-check flag, and five supply the material flag as well. For example,
	/// (widget, 1, true) calls SetChildGraphicGray(1, true, false, false).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildGraphicGray(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		try
		{
			int nTPLIndex;
			if (count == 3)
			{
				VELNOZO.VELNOZOWidgetBase widget = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				nTPLIndex = (int)LuaDLL.luaL_checknumber(L, 2);
				bool isGray = LuaDLL.luaL_checkboolean(L, 3);
				widget.SetChildGraphicGray(nTPLIndex, isGray, false, false);
				return 0;
			}
			if (count == 4)
			{
				VELNOZO.VELNOZOWidgetBase widget = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				nTPLIndex = (int)LuaDLL.luaL_checknumber(L, 2);
				bool isGray = LuaDLL.luaL_checkboolean(L, 3);
				bool isNeedCheckChild = LuaDLL.luaL_checkboolean(L, 4);
				widget.SetChildGraphicGray(nTPLIndex, isGray, isNeedCheckChild, false);
				return 0;
			}
			if (count == 5)
			{
				VELNOZO.VELNOZOWidgetBase widget = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				nTPLIndex = (int)LuaDLL.luaL_checknumber(L, 2);
				bool isGray = LuaDLL.luaL_checkboolean(L, 3);
				bool isNeedCheckChild = LuaDLL.luaL_checkboolean(L, 4);
				bool isNeedInstanceMaterial = LuaDLL.luaL_checkboolean(L, 5);
				widget.SetChildGraphicGray(nTPLIndex, isGray, isNeedCheckChild, isNeedInstanceMaterial);
				return 0;
			}
			// Two or six values end up here and raise a Lua error.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildGraphicGray");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Passes an index and a hide flag to the widget; exactly three values are required.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetIconNative(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase widget = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int nTPLIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			bool hide = LuaDLL.luaL_checkboolean(L, 3);
			widget.SetIconNative(nTPLIndex, hide);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reads an index and a quality value, truncates both to ints and forwards them; exactly three
	/// values are required.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildQulaity(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase widget = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int chindIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			int eItemQuality = (int)LuaDLL.luaL_checknumber(L, 3);
			widget.SetChildQulaity(chindIndex, eItemQuality);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildQulaityEx(IntPtr L)
	{
		try
		{
			// Four values are required because a status number follows the quality value; the
			// three-value binding above would reject such a call.
			ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase widget = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int chindIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			int eItemQuality = (int)LuaDLL.luaL_checknumber(L, 3);
			int eDailyTaskStatus = (int)LuaDLL.luaL_checknumber(L, 4);
			widget.SetChildQulaityEx(chindIndex, eItemQuality, eDailyTaskStatus);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Passes a child index, a bind name and two Transform objects to the widget; CheckObject
	/// checks positions 4 and 5 against Transform before the call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildNewbieMarkerTarget(IntPtr L)
	{
		try
		{
			// Five values are required: the widget, the index, the bind name and the two
			// transforms.
			ToLua.CheckArgsCount(L, 5);
			VELNOZO.VELNOZOWidgetBase widget = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			string bindName = ToLua.CheckString(L, 3);
			UnityEngine.Transform markerTrans = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 4);
			UnityEngine.Transform fingerThroughParent = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 5);
			widget.SetChildNewbieMarkerTarget(index, bindName, markerTrans, fingerThroughParent);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Sets a guide-mask target by key and child index, with a rectangle given as x, y, width and
	/// height. The four numbers are narrowed from doubles to floats, so a value such as 0.1 keeps
	/// only float precision.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetGuideMaskTarget(IntPtr L)
	{
		try
		{
			// All seven values are mandatory; this method has no variant that fills in defaults.
			ToLua.CheckArgsCount(L, 7);
			VELNOZO.VELNOZOWidgetBase widget = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int key = (int)LuaDLL.luaL_checknumber(L, 2);
			int index = (int)LuaDLL.luaL_checknumber(L, 3);
			float targetX = (float)LuaDLL.luaL_checknumber(L, 4);
			float targetY = (float)LuaDLL.luaL_checknumber(L, 5);
			float targetWidth = (float)LuaDLL.luaL_checknumber(L, 6);
			float targetHeight = (float)LuaDLL.luaL_checknumber(L, 7);
			widget.SetGuideMaskTarget(key, index, targetX, targetY, targetWidth, targetHeight);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Variant of SetGuideMaskTarget that takes a RectTransform at position 3 in place of a child
	/// index; the rectangle numbers follow in the same order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetGuideMaskTargetX(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 7);
			VELNOZO.VELNOZOWidgetBase widget = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int key = (int)LuaDLL.luaL_checknumber(L, 2);
			// The non-generic CheckObject checks position 3 against the given type and returns an
			// object, which is then cast to RectTransform.
			UnityEngine.RectTransform rectTransform = (UnityEngine.RectTransform)ToLua.CheckObject(L, 3, typeof(UnityEngine.RectTransform));
			float targetX = (float)LuaDLL.luaL_checknumber(L, 4);
			float targetY = (float)LuaDLL.luaL_checknumber(L, 5);
			float targetWidth = (float)LuaDLL.luaL_checknumber(L, 6);
			float targetHeight = (float)LuaDLL.luaL_checknumber(L, 7);
			widget.SetGuideMaskTargetX(key, rectTransform, targetX, targetY, targetWidth, targetHeight);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Forwards a key, a fade time and a target alpha, with both numbers narrowed to floats;
	/// exactly four values are required.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StartGuideMask(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase widget = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int key = (int)LuaDLL.luaL_checknumber(L, 2);
			float fadeTime = (float)LuaDLL.luaL_checknumber(L, 3);
			float targetAlpha = (float)LuaDLL.luaL_checknumber(L, 4);
			widget.StartGuideMask(key, fadeTime, targetAlpha);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Takes only the widget and a key; the key is truncated like the other integer arguments
	/// before StopGuideMask receives it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StopGuideMask(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase widget = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int key = (int)LuaDLL.luaL_checknumber(L, 2);
			widget.StopGuideMask(key);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Binds a method with four optional trailing parameters by dispatching on stack heights 6
	/// through 10. Each extra value replaces one default in order: effect flag (false), weapon flag
	/// (false), animation scale (0.6f) and callback (null).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildUIModelShowTarget(IntPtr L)
	{
		// Six values are the minimum: widget, index, model ID, model scale, render list and
		// background ID.
		int count = LuaDLL.lua_gettop(L);
		try
		{
			int nTPLIndex;
			if (count == 6)
			{
				VELNOZO.VELNOZOWidgetBase widget = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				nTPLIndex = (int)LuaDLL.luaL_checknumber(L, 2);
				int nModelID = (int)LuaDLL.luaL_checknumber(L, 3);
				float nModelScale = (float)LuaDLL.luaL_checknumber(L, 4);
				// CheckNumberArray reads position 5 as an int array, which is handed to the widget
				// unchanged.
				int[] nModelRenderList = ToLua.CheckNumberArray<int>(L, 5);
				int nBackgroundID = (int)LuaDLL.luaL_checknumber(L, 6);
				// With six values all four optional parameters take their defaults.
				widget.SetChildUIModelShowTarget(nTPLIndex, nModelID, nModelScale, nModelRenderList, nBackgroundID, false, false, 0.6f, null);
				return 0;
			}
			if (count == 7)
			{
				VELNOZO.VELNOZOWidgetBase widget = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				nTPLIndex = (int)LuaDLL.luaL_checknumber(L, 2);
				int nModelID = (int)LuaDLL.luaL_checknumber(L, 3);
				float nModelScale = (float)LuaDLL.luaL_checknumber(L, 4);
				int[] nModelRenderList = ToLua.CheckNumberArray<int>(L, 5);
				int nBackgroundID = (int)LuaDLL.luaL_checknumber(L, 6);
				bool bEffect = LuaDLL.luaL_checkboolean(L, 7);
				// With seven values only the effect flag is read. For example, (w, 1, 100, 1.5,
				// list, 3, true) sends bEffect true, bWeapon false, 0.6f and null.
				widget.SetChildUIModelShowTarget(nTPLIndex, nModelID, nModelScale, nModelRenderList, nBackgroundID, bEffect, false, 0.6f, null);
				return 0;
			}
			if (count == 8)
			{
				VELNOZO.VELNOZOWidgetBase widget = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				nTPLIndex = (int)LuaDLL.luaL_checknumber(L, 2);
				int nModelID = (int)LuaDLL.luaL_checknumber(L, 3);
				float nModelScale = (float)LuaDLL.luaL_checknumber(L, 4);
				int[] nModelRenderList = ToLua.CheckNumberArray<int>(L, 5);
				int nBackgroundID = (int)LuaDLL.luaL_checknumber(L, 6);
				bool bEffect = LuaDLL.luaL_checkboolean(L, 7);
				bool bWeapon = LuaDLL.luaL_checkboolean(L, 8);
				widget.SetChildUIModelShowTarget(nTPLIndex, nModelID, nModelScale, nModelRenderList, nBackgroundID, bEffect, bWeapon, 0.6f, null);
				return 0;
			}
			if (count == 9)
			{
				VELNOZO.VELNOZOWidgetBase widget = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				nTPLIndex = (int)LuaDLL.luaL_checknumber(L, 2);
				int nModelID = (int)LuaDLL.luaL_checknumber(L, 3);
				float nModelScale = (float)LuaDLL.luaL_checknumber(L, 4);
				int[] nModelRenderList = ToLua.CheckNumberArray<int>(L, 5);
				int nBackgroundID = (int)LuaDLL.luaL_checknumber(L, 6);
				bool bEffect = LuaDLL.luaL_checkboolean(L, 7);
				bool bWeapon = LuaDLL.luaL_checkboolean(L, 8);
				// Nine values replace the default 0.6f with the caller's animation scale, narrowed
				// to a float.
				float fAnimScale = (float)LuaDLL.luaL_checknumber(L, 9);
				widget.SetChildUIModelShowTarget(nTPLIndex, nModelID, nModelScale, nModelRenderList, nBackgroundID, bEffect, bWeapon, fAnimScale, null);
				return 0;
			}
			if (count == 10)
			{
				VELNOZO.VELNOZOWidgetBase widget = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				nTPLIndex = (int)LuaDLL.luaL_checknumber(L, 2);
				int nModelID = (int)LuaDLL.luaL_checknumber(L, 3);
				float nModelScale = (float)LuaDLL.luaL_checknumber(L, 4);
				int[] nModelRenderList = ToLua.CheckNumberArray<int>(L, 5);
				int nBackgroundID = (int)LuaDLL.luaL_checknumber(L, 6);
				bool bEffect = LuaDLL.luaL_checkboolean(L, 7);
				bool bWeapon = LuaDLL.luaL_checkboolean(L, 8);
				float fAnimScale = (float)LuaDLL.luaL_checknumber(L, 9);
				// Only a ten-value call passes a callback; the value at position 10 is converted
				// into an Action.
				Action callback = (Action)ToLua.CheckDelegate<Action>(L, 10);
				widget.SetChildUIModelShowTarget(nTPLIndex, nModelID, nModelScale, nModelRenderList, nBackgroundID, bEffect, bWeapon, fAnimScale, callback);
				return 0;
			}
			// Fewer than six or more than ten values raise a Lua error that names the method.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildUIModelShowTarget");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
}
