/*
 * Bridges Lua scripts to a VELNOZOWidgetBase instance. Each static method here is a ToLua
 * callback: it reads its arguments from the Lua stack L, calls the widget method of the same name
 * on the object in slot 1, and returns how many results it pushed back, either 0 or 1. Slot 2
 * carries a layer index in every method. Numbers arrive as Lua doubles and are cast to int or
 * float. Methods with optional parameters pick an overload by counting stack slots with lua_gettop
 * and fill the missing C# arguments with fixed defaults; the other methods demand an exact count
 * through CheckArgsCount. Any exception raised while reading arguments or running the widget call
 * is caught and turned into a Lua error by toluaL_exception, so it does not escape into native
 * code.
 */
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.Events;

public partial class VELNOZO_VELNOZOWidgetBaseWrap
{
	/// <summary>
	/// MonoPInvokeCallback marks the static method so it can be handed to native Lua as a
	/// LuaCSFunction under ahead-of-time compilation; the same attribute sits on every wrapper
	/// below. This one accepts three or four stack values and pushes nothing back, so it returns 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildScrollViewResetContentSize(IntPtr L)
	{
		try
		{
			// lua_gettop counts every argument including the widget itself, so a Lua call
			// widget:SetChildScrollViewResetContentSize(1, 300) yields 3.
			int num = LuaDLL.lua_gettop(L);
			int result;
			if (num == 3)
			{
				VELNOZO.VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				int layerIndex = (int)LuaDLL.luaL_checknumber(L, 2);
				// luaL_checknumber returns a double, and the cast truncates toward zero, so a
				// content size of 299.7 reaches the widget as 299.
				int contentSizeY = (int)LuaDLL.luaL_checknumber(L, 3);
				// With only three values, the scroll move stiffness defaults to 0.
				velnoZoWidgetBase.SetChildScrollViewResetContentSize(layerIndex, contentSizeY, 0);
				result = 0;
			}
			else
			{
				if (num == 4)
				{
					VELNOZO.VELNOZOWidgetBase velnoZoWidgetBase2 = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
					int layerIndex2 = (int)LuaDLL.luaL_checknumber(L, 2);
					int contentSizeY2 = (int)LuaDLL.luaL_checknumber(L, 3);
					// The fourth argument replaces the default stiffness of 0; for example,
					// widget:SetChildScrollViewResetContentSize(2, 300, 5) passes a stiffness of
					// 5.
					int scrollMoveStiffness = (int)LuaDLL.luaL_checknumber(L, 4);
					velnoZoWidgetBase2.SetChildScrollViewResetContentSize(layerIndex2, contentSizeY2, scrollMoveStiffness);
					result = 0;
				}
				else
				{
					// Any other count, such as the widget alone or five values, raises a Lua error
					// that names the method, and luaL_throw's return value becomes the result.
					result = LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildScrollViewResetContentSize");
				}
			}
			return result;
		}
		catch (Exception e)
		{
			// This wrapper returns from inside the try block, so only a failed argument check or
			// an exception from the widget reaches this catch, which reports it as a Lua error.
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Requires exactly five stack values: the widget, a layer index, a size delta, an end position
	/// Y and a callback. It returns no results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildScrollViewInitScrollEvent(IntPtr L)
	{
		int result;
		try
		{
			// CheckArgsCount rejects any other count before anything is read, so this method has
			// no optional arguments.
			ToLua.CheckArgsCount(L, 5);
			VELNOZO.VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int layerIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			// Float parameters are read as double and narrowed to float, so very large or very
			// fine values may lose precision.
			float sizeDelta = (float)LuaDLL.luaL_checknumber(L, 3);
			float endPosY = (float)LuaDLL.luaL_checknumber(L, 4);
			// CheckDelegate converts the Lua value in slot 5 into an Action<int>, which the widget
			// receives as onEventTrigger.
			Action<int> onEventTrigger = (Action<int>)ToLua.CheckDelegate<Action<int>>(L, 5);
			velnoZoWidgetBase.SetChildScrollViewInitScrollEvent(layerIndex, sizeDelta, endPosY, onEventTrigger);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes only the widget and a layer index and pushes nothing back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildScrollViewTriggerScrollEvent(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			// As in every wrapper here, the layer index is truncated from a double, so 1.9 selects
			// layer 1.
			int layerIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			velnoZoWidgetBase.SetChildScrollViewTriggerScrollEvent(layerIndex);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Has the same shape as the trigger wrapper above: the widget plus a layer index, with no
	/// results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildScrollViewPlayExitAni(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int layerIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			velnoZoWidgetBase.SetChildScrollViewPlayExitAni(layerIndex);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes the widget, a layer index and a two-flag callback, and returns no results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildScrollViewPlayAniAction(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int layerIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			// CheckDelegate converts slot 3 into an Action<bool, bool>, which the widget receives
			// as onAniBegin.
			Action<bool, bool> onAniBegin = (Action<bool, bool>)ToLua.CheckDelegate<Action<bool, bool>>(L, 3);
			velnoZoWidgetBase.SetChildScrollViewPlayAniAction(layerIndex, onAniBegin);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Selects one of four overloads by argument count, from three to six values. The optional
	/// values are positional, so a caller who wants to pass the touch callback must also pass both
	/// float settings.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildScrollViewGridDragActive(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 3)
			{
				VELNOZO.VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				int layerIndex = (int)LuaDLL.luaL_checknumber(L, 2);
				bool active = LuaDLL.luaL_checkboolean(L, 3);
				// With three values, long touch detection defaults to 5 and drag sensitive
				// distance defaults to 50, and no touch callback is passed.
				velnoZoWidgetBase.SetChildScrollViewGridDragActive(layerIndex, active, 5f, 50f, null);
				result = 0;
			}
			else if (num == 4)
			{
				VELNOZO.VELNOZOWidgetBase velnoZoWidgetBase2 = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				int layerIndex2 = (int)LuaDLL.luaL_checknumber(L, 2);
				bool active2 = LuaDLL.luaL_checkboolean(L, 3);
				float longTouchDetection = (float)LuaDLL.luaL_checknumber(L, 4);
				// With four values, the caller sets the long touch detection, while the drag
				// distance stays at 50 and the callback stays null.
				velnoZoWidgetBase2.SetChildScrollViewGridDragActive(layerIndex2, active2, longTouchDetection, 50f, null);
				result = 0;
			}
			else if (num == 5)
			{
				VELNOZO.VELNOZOWidgetBase velnoZoWidgetBase3 = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				int layerIndex3 = (int)LuaDLL.luaL_checknumber(L, 2);
				bool active3 = LuaDLL.luaL_checkboolean(L, 3);
				float longTouchDetection2 = (float)LuaDLL.luaL_checknumber(L, 4);
				float dragSensitiveDistance = (float)LuaDLL.luaL_checknumber(L, 5);
				// With five values, both float settings come from Lua, and only the callback is
				// left null.
				velnoZoWidgetBase3.SetChildScrollViewGridDragActive(layerIndex3, active3, longTouchDetection2, dragSensitiveDistance, null);
				result = 0;
			}
			else if (num == 6)
			{
				VELNOZO.VELNOZOWidgetBase velnoZoWidgetBase4 = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				int layerIndex4 = (int)LuaDLL.luaL_checknumber(L, 2);
				bool active4 = LuaDLL.luaL_checkboolean(L, 3);
				float longTouchDetection3 = (float)LuaDLL.luaL_checknumber(L, 4);
				float dragSensitiveDistance2 = (float)LuaDLL.luaL_checknumber(L, 5);
				// With six values, slot 6 is converted to OnScrollItemTouch_Delegate; this is the
				// only branch that can pass a callback to the widget.
				VELNOZO.OnScrollItemTouch_Delegate action = (VELNOZO.OnScrollItemTouch_Delegate)ToLua.CheckDelegate<VELNOZO.OnScrollItemTouch_Delegate>(L, 6);
				velnoZoWidgetBase4.SetChildScrollViewGridDragActive(layerIndex4, active4, longTouchDetection3, dragSensitiveDistance2, action);
				result = 0;
			}
			else
			{
				// Counts outside the range three to six raise a Lua error that names the method.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildScrollViewGridDragActive");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes exactly five values and returns one integer result to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildScrollViewHandleMarkId(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 5);
			VELNOZO.VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int layerIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			int frameIndex = (int)LuaDLL.luaL_checknumber(L, 3);
			int uid = (int)LuaDLL.luaL_checknumber(L, 4);
			// All four numeric arguments are truncated from doubles independently; for example,
			// 3.5 for childIndex becomes 3.
			int childIndex = (int)LuaDLL.luaL_checknumber(L, 5);
			int o = velnoZoWidgetBase.SetChildScrollViewHandleMarkId(layerIndex, frameIndex, uid, childIndex);
			// The widget's int return value is pushed as a Lua integer, and the wrapper returns 1
			// so Lua receives exactly that one value.
			LuaDLL.lua_pushinteger(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Two overloads, chosen by count: widget, layer index and count, with or without the isConvert
	/// flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildSimpleList(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 3)
			{
				VELNOZO.VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				int layerIndex = (int)LuaDLL.luaL_checknumber(L, 2);
				int count = (int)LuaDLL.luaL_checknumber(L, 3);
				// When the flag is omitted, isConvert defaults to false.
				velnoZoWidgetBase.SetChildSimpleList(layerIndex, count, false);
				result = 0;
			}
			else if (num == 4)
			{
				VELNOZO.VELNOZOWidgetBase velnoZoWidgetBase2 = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				int layerIndex2 = (int)LuaDLL.luaL_checknumber(L, 2);
				int count2 = (int)LuaDLL.luaL_checknumber(L, 3);
				// luaL_checkboolean reads slot 4 as a boolean before the widget is called.
				bool isConvert = LuaDLL.luaL_checkboolean(L, 4);
				velnoZoWidgetBase2.SetChildSimpleList(layerIndex2, count2, isConvert);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildSimpleList");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes exactly three values, with the id truncated to int, and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildRefreshList(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int layerIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			int id = (int)LuaDLL.luaL_checknumber(L, 3);
			velnoZoWidgetBase.SetChildRefreshList(layerIndex, id);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes exactly four values: the widget, a layer index, a count and a window object. It
	/// returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildSimpleListAndWinlua(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int layerIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			int count = (int)LuaDLL.luaL_checknumber(L, 3);
			// Slot 4 must be a VELNOZOWindowLua object. Any other type raises a Lua error before the
			// widget is touched.
			Lua.VELNOZOWindowLua velnoZoWindowLua = (Lua.VELNOZOWindowLua)ToLua.CheckObject<Lua.VELNOZOWindowLua>(L, 4);
			velnoZoWidgetBase.SetChildSimpleListAndWinlua(layerIndex, count, velnoZoWindowLua);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes exactly four values and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetPointLineMap(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int layerIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			// CheckDataPropArray builds a Lua.DataProp array from slot 3, and that array is passed
			// to the widget together with the truncated radius.
			Lua.DataProp[] dataProp = ToLua.CheckDataPropArray(L, 3);
			int radius = (int)LuaDLL.luaL_checknumber(L, 4);
			velnoZoWidgetBase.SetPointLineMap(layerIndex, dataProp, radius);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes the widget, a layer index and a count truncated to int, and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetMapHL(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int layerIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			int count = (int)LuaDLL.luaL_checknumber(L, 3);
			velnoZoWidgetBase.SetMapHL(layerIndex, count);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes four values and returns one GameObject to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMapElement(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int layerIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			int id = (int)LuaDLL.luaL_checknumber(L, 3);
			// The copy flag is forwarded as given; the widget decides what it means for the
			// returned object.
			bool copy = LuaDLL.luaL_checkboolean(L, 4);
			GameObject mapElement = velnoZoWidgetBase.GetMapElement(layerIndex, id, copy);
			// PushSealed pushes the result typed exactly as GameObject, and the wrapper returns 1
			// for that single value.
			ToLua.PushSealed<GameObject>(L, mapElement);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes the widget, a layer index and a string read by CheckString, and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildProText(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int layerIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			string newText = ToLua.CheckString(L, 3);
			velnoZoWidgetBase.SetChildProText(layerIndex, newText);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes the widget, a layer index and a Vector3, and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildScale(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int layerIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			// Unlike the other slots in this file, slot 3 is read with ToVector3 rather than a
			// Check reader.
			Vector3 scale = ToLua.ToVector3(L, 3);
			velnoZoWidgetBase.SetChildScale(layerIndex, scale);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Reads the child's scale from the widget, pushes it as a Vector3 and returns 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetChildScale(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int layerIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			Vector3 childScale = velnoZoWidgetBase.GetChildScale(layerIndex);
			ToLua.Push(L, childScale);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Pushes the widget's input field text as a Lua string and returns 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetChildInputFieldValue(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int layerIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			string childInputFieldValue = velnoZoWidgetBase.GetChildInputFieldValue(layerIndex);
			LuaDLL.lua_pushstring(L, childInputFieldValue);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes a character limit, truncated to int, for the input field on the given layer, and
	/// returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildInputCharacterLimit(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int layerIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			int characterLimit = (int)LuaDLL.luaL_checknumber(L, 3);
			velnoZoWidgetBase.SetChildInputCharacterLimit(layerIndex, characterLimit);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Pushes the widget's current character limit as a Lua integer and returns 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetChildInputCharacterLimit(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int layerIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			int childInputCharacterLimit = velnoZoWidgetBase.GetChildInputCharacterLimit(layerIndex);
			LuaDLL.lua_pushinteger(L, childInputCharacterLimit);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Passes the string from slot 3 to the widget as the new input field text, and returns
	/// nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildInputFieldValue(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int layerIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			string newText = ToLua.CheckString(L, 3);
			velnoZoWidgetBase.SetChildInputFieldValue(layerIndex, newText);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes exactly four values: the widget, a layer index, a readOnly flag and a change callback.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildInputFieldChange(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int layerIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			bool readOnly = LuaDLL.luaL_checkboolean(L, 3);
			// CheckDelegate converts slot 4 into a UnityAction<string>, which is passed to the
			// widget together with the readOnly flag.
			UnityAction<string> call = (UnityAction<string>)ToLua.CheckDelegate<UnityAction<string>>(L, 4);
			velnoZoWidgetBase.SetChildInputFieldChange(layerIndex, readOnly, call);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Forwards contentType as a truncated int; this wrapper does not check its range.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildInputLineType(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int layerIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			int contentType = (int)LuaDLL.luaL_checknumber(L, 3);
			velnoZoWidgetBase.SetChildInputLineType(layerIndex, contentType);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Passes an int, truncated from the Lua number, to the widget as numText.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildRollNumText(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int layerIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			int numText = (int)LuaDLL.luaL_checknumber(L, 3);
			velnoZoWidgetBase.SetChildRollNumText(layerIndex, numText);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes the widget, a layer index and an enable flag, and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetAcceleratorOn(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int layerIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			bool enable = LuaDLL.luaL_checkboolean(L, 3);
			velnoZoWidgetBase.SetAcceleratorOn(layerIndex, enable);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes the widget, a layer index and a gray flag, and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildGray(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int layerIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			bool gray = LuaDLL.luaL_checkboolean(L, 3);
			velnoZoWidgetBase.SetChildGray(layerIndex, gray);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Looks up a component by layer index and name, and returns it to Lua as one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCommonComponent(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int layerIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			string name = ToLua.CheckString(L, 3);
			Component commonComponent = velnoZoWidgetBase.GetCommonComponent(layerIndex, name);
			// The cast to UnityEngine.Object selects the Push overload for Unity objects, so the
			// component is pushed as that object reference.
			ToLua.Push(L, (UnityEngine.Object)commonComponent);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Two overloads, chosen by count: a callback alone, or a callback plus one extra argument.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildToggleChange(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 3)
			{
				VELNOZO.VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				int layerIndex = (int)LuaDLL.luaL_checknumber(L, 2);
				// CheckLuaFunction keeps slot 3 as a LuaFunction reference instead of converting
				// it to a C# delegate.
				LuaFunction luaFunction = ToLua.CheckLuaFunction(L, 3);
				// When only three values are given, the extra argument defaults to null.
				velnoZoWidgetBase.SetChildToggleChange(layerIndex, luaFunction, null);
				result = 0;
			}
			else if (num == 4)
			{
				VELNOZO.VELNOZOWidgetBase velnoZoWidgetBase2 = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				int layerIndex2 = (int)LuaDLL.luaL_checknumber(L, 2);
				LuaFunction luaFunction2 = ToLua.CheckLuaFunction(L, 3);
				// ToVarObject reads slot 4 into a plain object, so this wrapper places no type
				// constraint on the extra argument.
				object args = ToLua.ToVarObject(L, 4);
				velnoZoWidgetBase2.SetChildToggleChange(layerIndex2, luaFunction2, args);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildToggleChange");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildAnimatorEnable(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int layerIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			bool enable = LuaDLL.luaL_checkboolean(L, 3);
			velnoZoWidgetBase.SetChildAnimatorEnable(layerIndex, enable);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Two overloads, chosen by count: four values, or five values that include a force flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildAnimatorInteger(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 4)
			{
				VELNOZO.VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				int layerIndex = (int)LuaDLL.luaL_checknumber(L, 2);
				string name = ToLua.CheckString(L, 3);
				int updateType = (int)LuaDLL.luaL_checknumber(L, 4);
				// When slot 5 is absent, force defaults to false.
				velnoZoWidgetBase.SetChildAnimatorInteger(layerIndex, name, updateType, false);
				result = 0;
			}
			else if (num == 5)
			{
				VELNOZO.VELNOZOWidgetBase velnoZoWidgetBase2 = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
				int layerIndex2 = (int)LuaDLL.luaL_checknumber(L, 2);
				string name2 = ToLua.CheckString(L, 3);
				int updateType2 = (int)LuaDLL.luaL_checknumber(L, 4);
				bool force = LuaDLL.luaL_checkboolean(L, 5);
				velnoZoWidgetBase2.SetChildAnimatorInteger(layerIndex2, name2, updateType2, force);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildAnimatorInteger");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes exactly five values: the widget, a layer index and three strings (type, parameter and
	/// value). The three strings are passed to the widget as text.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildAnimatorParameter(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 5);
			VELNOZO.VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int layerIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			string type = ToLua.CheckString(L, 3);
			string parameter = ToLua.CheckString(L, 4);
			string value = ToLua.CheckString(L, 5);
			velnoZoWidgetBase.SetChildAnimatorParameter(layerIndex, type, parameter, value);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes the widget, a layer index and a URL string, and returns 0, so the Lua caller gets
	/// nothing back from this call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadRawImageByWWW(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int layerIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			// The URL string read by CheckString is passed to the widget unchanged.
			string url = ToLua.CheckString(L, 3);
			velnoZoWidgetBase.LoadRawImageByWWW(layerIndex, url);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}
