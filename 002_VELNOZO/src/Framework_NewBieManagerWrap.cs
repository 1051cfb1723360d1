/*
 * Binds the NewBieManager singleton to Lua so scripts can drive its masks, click blockers, click
 * actions, marked targets, sorting layers and raised transforms, and can read or replace its
 * WidgetBase. Register declares the class with SharedSingletonBehaviour<NewBieManager> as its Lua
 * base and maps each exported name to a callback here. It also adds __eq, __tostring and the
 * WidgetBase property. Each method callback expects the instance in stack slot 1, checks the exact
 * argument count and each argument's type, and forwards to the matching NewBieManager method. It
 * then returns the count of values pushed back, and any C# exception becomes a Lua error instead
 * of crossing into native code.
 */
using System;
using VELNOZO;
using Framework;
using LuaInterface;
using UnityEngine;

public class Framework_NewBieManagerWrap
{
	public static void Register(LuaState L)
	{
		// The second type makes the base class's Lua members reachable from NewBieManager objects.
		// All registrations must sit between this BeginClass and the EndClass below.
		L.BeginClass(typeof(NewBieManager), typeof(Common.SharedSingletonBehaviour<NewBieManager>));
		L.RegFunction("HasNewBieComponent", new LuaCSFunction(Framework_NewBieManagerWrap.HasNewBieComponent));
		L.RegFunction("HasNewBieActiveComponent", new LuaCSFunction(Framework_NewBieManagerWrap.HasNewBieActiveComponent));
		L.RegFunction("GetMarkTargetSize", new LuaCSFunction(Framework_NewBieManagerWrap.GetMarkTargetSize));
		L.RegFunction("EnableMask", new LuaCSFunction(Framework_NewBieManagerWrap.EnableMask));
		L.RegFunction("RevertMask", new LuaCSFunction(Framework_NewBieManagerWrap.RevertMask));
		L.RegFunction("StartMask", new LuaCSFunction(Framework_NewBieManagerWrap.StartMask));
		L.RegFunction("StartMaskX", new LuaCSFunction(Framework_NewBieManagerWrap.StartMaskX));
		L.RegFunction("StartWorldPosMask", new LuaCSFunction(Framework_NewBieManagerWrap.StartWorldPosMask));
		L.RegFunction("SetSortLayer", new LuaCSFunction(Framework_NewBieManagerWrap.SetSortLayer));
		L.RegFunction("ResetSortLayer", new LuaCSFunction(Framework_NewBieManagerWrap.ResetSortLayer));
		L.RegFunction("ClickTarget", new LuaCSFunction(Framework_NewBieManagerWrap.ClickTarget));
		L.RegFunction("AddClickAction", new LuaCSFunction(Framework_NewBieManagerWrap.AddClickAction));
		L.RegFunction("RemoveClickAction", new LuaCSFunction(Framework_NewBieManagerWrap.RemoveClickAction));
		L.RegFunction("DisableBloker", new LuaCSFunction(Framework_NewBieManagerWrap.DisableBloker));
		L.RegFunction("EnableBloker", new LuaCSFunction(Framework_NewBieManagerWrap.EnableBloker));
		L.RegFunction("ClickBloker", new LuaCSFunction(Framework_NewBieManagerWrap.ClickBloker));
		L.RegFunction("SetMarkTarget", new LuaCSFunction(Framework_NewBieManagerWrap.SetMarkTarget));
		L.RegFunction("ResetNewbieTop", new LuaCSFunction(Framework_NewBieManagerWrap.ResetNewbieTop));
		L.RegFunction("SetEntityTransformTop", new LuaCSFunction(Framework_NewBieManagerWrap.SetEntityTransformTop));
		L.RegFunction("ResetEntityTransformTop", new LuaCSFunction(Framework_NewBieManagerWrap.ResetEntityTransformTop));
		L.RegFunction("SetUITransformTopWithCamera", new LuaCSFunction(Framework_NewBieManagerWrap.SetUITransformTopWithCamera));
		L.RegFunction("SetUITransformTop", new LuaCSFunction(Framework_NewBieManagerWrap.SetUITransformTop));
		L.RegFunction("ResetUITransformTop", new LuaCSFunction(Framework_NewBieManagerWrap.ResetUITransformTop));
		L.RegFunction("CallLuaFunction", new LuaCSFunction(Framework_NewBieManagerWrap.CallLuaFunction));
		// __eq and __tostring are Lua metamethods, so Lua's == between two such objects and
		// tostring(manager) are routed to these callbacks.
		L.RegFunction("__eq", new LuaCSFunction(Framework_NewBieManagerWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// RegVar exposes WidgetBase as a property: reading it calls get_WidgetBase, and assigning
		// it calls set_WidgetBase.
		L.RegVar("WidgetBase", new LuaCSFunction(Framework_NewBieManagerWrap.get_WidgetBase), new LuaCSFunction(Framework_NewBieManagerWrap.set_WidgetBase));
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback marks the static method as callable from native Lua under AOT
	/// compilation; every callback in this class follows the same try/catch shape.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int HasNewBieComponent(IntPtr L)
	{
		int result;
		try
		{
			// Two values are expected: the manager, passed as self with colon syntax, and a
			// string. Any other count raises a Lua error before the manager is touched.
			ToLua.CheckArgsCount(L, 2);
			NewBieManager newBieManager = (NewBieManager)ToLua.CheckObject<NewBieManager>(L, 1);
			string text = ToLua.CheckString(L, 2);
			bool flag = newBieManager.HasNewBieComponent(text);
			// One boolean is pushed, so the callback returns 1 as its result count.
			LuaDLL.lua_pushboolean(L, flag);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int HasNewBieActiveComponent(IntPtr L)
	{
		int result;
		try
		{
			// Same shape as HasNewBieComponent; only the queried NewBieManager method differs.
			ToLua.CheckArgsCount(L, 2);
			NewBieManager newBieManager = (NewBieManager)ToLua.CheckObject<NewBieManager>(L, 1);
			string text = ToLua.CheckString(L, 2);
			bool flag = newBieManager.HasNewBieActiveComponent(text);
			LuaDLL.lua_pushboolean(L, flag);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMarkTargetSize(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			NewBieManager newBieManager = (NewBieManager)ToLua.CheckObject<NewBieManager>(L, 1);
			string argName = ToLua.CheckString(L, 2);
			// The Vector2 is pushed as a single Lua value, and returning 1 makes it the call's
			// result.
			Vector2 markTargetSize = newBieManager.GetMarkTargetSize(argName);
			ToLua.Push(L, markTargetSize);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EnableMask(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			NewBieManager newBieManager = (NewBieManager)ToLua.CheckObject<NewBieManager>(L, 1);
			// Slot 2 must pass luaL_checkboolean, otherwise a Lua error is raised.
			bool enable = LuaDLL.luaL_checkboolean(L, 2);
			newBieManager.EnableMask(enable);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RevertMask(IntPtr L)
	{
		int result;
		try
		{
			// Only the manager itself is expected, so manager:RevertMask() passes exactly one
			// stack value.
			ToLua.CheckArgsCount(L, 1);
			NewBieManager newBieManager = (NewBieManager)ToLua.CheckObject<NewBieManager>(L, 1);
			newBieManager.RevertMask();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StartMask(IntPtr L)
	{
		int result;
		try
		{
			// Seven values are expected: the manager, a name, and five numbers in slots 3 to 7,
			// forwarded in order as x, y, z, w and h.
			ToLua.CheckArgsCount(L, 7);
			NewBieManager newBieManager = (NewBieManager)ToLua.CheckObject<NewBieManager>(L, 1);
			string argName = ToLua.CheckString(L, 2);
			// Lua numbers are doubles; each cast to float drops any precision beyond single
			// precision.
			float argX = (float)LuaDLL.luaL_checknumber(L, 3);
			float argY = (float)LuaDLL.luaL_checknumber(L, 4);
			float argZ = (float)LuaDLL.luaL_checknumber(L, 5);
			float argW = (float)LuaDLL.luaL_checknumber(L, 6);
			float argH = (float)LuaDLL.luaL_checknumber(L, 7);
			newBieManager.StartMask(argName, argX, argY, argZ, argW, argH);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StartMaskX(IntPtr L)
	{
		int result;
		try
		{
			// Same layout as StartMask, with an eighth number, argSkX, appended in slot 8.
			ToLua.CheckArgsCount(L, 8);
			NewBieManager newBieManager = (NewBieManager)ToLua.CheckObject<NewBieManager>(L, 1);
			string argName = ToLua.CheckString(L, 2);
			float argX = (float)LuaDLL.luaL_checknumber(L, 3);
			float argY = (float)LuaDLL.luaL_checknumber(L, 4);
			float argZ = (float)LuaDLL.luaL_checknumber(L, 5);
			float argW = (float)LuaDLL.luaL_checknumber(L, 6);
			float argH = (float)LuaDLL.luaL_checknumber(L, 7);
			float argSkX = (float)LuaDLL.luaL_checknumber(L, 8);
			newBieManager.StartMaskX(argName, argX, argY, argZ, argW, argH, argSkX);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StartWorldPosMask(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			NewBieManager newBieManager = (NewBieManager)ToLua.CheckObject<NewBieManager>(L, 1);
			// Slots 2 and 3 are read with ToVector3 and slot 4 must be a number; the count check
			// still demands exactly four values.
			Vector3 markerStandardPos = ToLua.ToVector3(L, 2);
			Vector3 pos = ToLua.ToVector3(L, 3);
			float worldRadius = (float)LuaDLL.luaL_checknumber(L, 4);
			newBieManager.StartWorldPosMask(markerStandardPos, pos, worldRadius);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetSortLayer(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			NewBieManager newBieManager = (NewBieManager)ToLua.CheckObject<NewBieManager>(L, 1);
			string layerName = ToLua.CheckString(L, 2);
			string path = ToLua.CheckString(L, 3);
			// The cast truncates toward zero, so a sorting value of 2.7 arrives as 2.
			int sortingLayer = (int)LuaDLL.luaL_checknumber(L, 4);
			newBieManager.SetSortLayer(layerName, path, sortingLayer);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ResetSortLayer(IntPtr L)
	{
		int result;
		try
		{
			// Only the layer name is passed; the path and sorting value given to SetSortLayer are
			// not part of this call.
			ToLua.CheckArgsCount(L, 2);
			NewBieManager newBieManager = (NewBieManager)ToLua.CheckObject<NewBieManager>(L, 1);
			string layerName = ToLua.CheckString(L, 2);
			newBieManager.ResetSortLayer(layerName);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClickTarget(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			NewBieManager newBieManager = (NewBieManager)ToLua.CheckObject<NewBieManager>(L, 1);
			// The name string is forwarded unchanged to NewBieManager.ClickTarget.
			string argName = ToLua.CheckString(L, 2);
			newBieManager.ClickTarget(argName);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddClickAction(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			NewBieManager newBieManager = (NewBieManager)ToLua.CheckObject<NewBieManager>(L, 1);
			// AddClickAction and RemoveClickAction share this layout: the manager plus one name
			// string.
			string name = ToLua.CheckString(L, 2);
			newBieManager.AddClickAction(name);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveClickAction(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			NewBieManager newBieManager = (NewBieManager)ToLua.CheckObject<NewBieManager>(L, 1);
			string name = ToLua.CheckString(L, 2);
			newBieManager.RemoveClickAction(name);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DisableBloker(IntPtr L)
	{
		int result;
		try
		{
			// DisableBloker, EnableBloker and ResetNewbieTop take no arguments beyond the manager
			// itself.
			ToLua.CheckArgsCount(L, 1);
			NewBieManager newBieManager = (NewBieManager)ToLua.CheckObject<NewBieManager>(L, 1);
			newBieManager.DisableBloker();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EnableBloker(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NewBieManager newBieManager = (NewBieManager)ToLua.CheckObject<NewBieManager>(L, 1);
			newBieManager.EnableBloker();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClickBloker(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			NewBieManager newBieManager = (NewBieManager)ToLua.CheckObject<NewBieManager>(L, 1);
			// Slot 2 is read as a Vector2 and passed on as the click position.
			Vector2 pos = ToLua.ToVector2(L, 2);
			newBieManager.ClickBloker(pos);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetMarkTarget(IntPtr L)
	{
		int result;
		try
		{
			// Five values are expected: the manager, a name, a NewBieMarker, then two Transforms.
			// Slots 4 and 5 are both checked only as Transform, so swapping the marker node and
			// the target still passes the type checks.
			ToLua.CheckArgsCount(L, 5);
			NewBieManager newBieManager = (NewBieManager)ToLua.CheckObject<NewBieManager>(L, 1);
			string argName = ToLua.CheckString(L, 2);
			NewBieMarker component = (NewBieMarker)ToLua.CheckObject<NewBieMarker>(L, 3);
			Transform markerNode = (Transform)ToLua.CheckObject<Transform>(L, 4);
			Transform target = (Transform)ToLua.CheckObject<Transform>(L, 5);
			newBieManager.SetMarkTarget(argName, component, markerNode, target);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ResetNewbieTop(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NewBieManager newBieManager = (NewBieManager)ToLua.CheckObject<NewBieManager>(L, 1);
			newBieManager.ResetNewbieTop();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetEntityTransformTop(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			NewBieManager newBieManager = (NewBieManager)ToLua.CheckObject<NewBieManager>(L, 1);
			// The key is truncated to int; ResetEntityTransformTop takes an integer key in the
			// same slot.
			int argKey = (int)LuaDLL.luaL_checknumber(L, 2);
			// Slot 3 must be a Transform; it is forwarded to SetEntityTransformTop as its ignore
			// argument.
			Transform ignore = (Transform)ToLua.CheckObject<Transform>(L, 3);
			newBieManager.SetEntityTransformTop(argKey, ignore);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ResetEntityTransformTop(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			NewBieManager newBieManager = (NewBieManager)ToLua.CheckObject<NewBieManager>(L, 1);
			int argKey = (int)LuaDLL.luaL_checknumber(L, 2);
			newBieManager.ResetEntityTransformTop(argKey);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetUITransformTopWithCamera(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			NewBieManager newBieManager = (NewBieManager)ToLua.CheckObject<NewBieManager>(L, 1);
			// SetUITransformTopWithCamera, SetUITransformTop and ResetUITransformTop all take an
			// event-name string in slot 2. Only the camera variant also requires a Transform in
			// slot 3.
			string argEventName = ToLua.CheckString(L, 2);
			Transform target = (Transform)ToLua.CheckObject<Transform>(L, 3);
			newBieManager.SetUITransformTopWithCamera(argEventName, target);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetUITransformTop(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			NewBieManager newBieManager = (NewBieManager)ToLua.CheckObject<NewBieManager>(L, 1);
			string argEventName = ToLua.CheckString(L, 2);
			newBieManager.SetUITransformTop(argEventName);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ResetUITransformTop(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			NewBieManager newBieManager = (NewBieManager)ToLua.CheckObject<NewBieManager>(L, 1);
			string argEventName = ToLua.CheckString(L, 2);
			newBieManager.ResetUITransformTop(argEventName);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CallLuaFunction(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			NewBieManager newBieManager = (NewBieManager)ToLua.CheckObject<NewBieManager>(L, 1);
			// funcStr is a plain string handed to NewBieManager.CallLuaFunction; nothing here
			// checks its content.
			string funcStr = ToLua.CheckString(L, 2);
			newBieManager.CallLuaFunction(funcStr);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check. The explicit cast throws InvalidCastException for a
			// value that is not a UnityEngine.Object, and the catch reports that as a Lua error.
			UnityEngine.Object argX = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object argY = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's overloaded == treats a destroyed object as null, so two destroyed managers
			// compare equal here.
			bool b = argX == argY;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_WidgetBase(IntPtr L)
	{
		// obj is declared outside the try so the catch can pass it to toluaL_exception together
		// with the nil-index message.
		object obj = null;
		int result;
		try
		{
			// Self is read without a type check. A nil self leaves obj null, the member access
			// then throws, and the catch reports it with the message below.
			obj = ToLua.ToObject(L, 1);
			VELNOZOWidgetBase widgetBase = ((NewBieManager)obj).WidgetBase;
			// The cast selects the UnityEngine.Object overload of Push.
			ToLua.Push(L, (UnityEngine.Object)widgetBase);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index WidgetBase on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_WidgetBase(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// This reads self the same unchecked way as the getter does; a null obj makes the
			// assignment below throw.
			obj = ToLua.ToObject(L, 1);
			NewBieManager newBieManager = (NewBieManager)obj;
			// Slot 2 is type-checked; a value that is not a VELNOZOWidgetBase raises a Lua error.
			VELNOZOWidgetBase widgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 2);
			newBieManager.WidgetBase = widgetBase;
			// A setter pushes nothing, so the result count is 0.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index WidgetBase on a nil value");
		}
		return result;
	}
}
