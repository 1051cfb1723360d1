/*
 * Exposes the HUD window class to Lua scripts by registering one static callback per method or
 * property. Register binds these callbacks to Lua names on a LuaState. Each method callback
 * follows the same path: check the argument count (counting the window itself at stack index 1),
 * convert each stack slot to a C# value, call the matching instance member, and push any result
 * back. The return value tells Lua how many results were pushed. Any exception thrown while
 * converting or calling is handed to toluaL_exception, so scripts see a Lua error rather than a
 * crash in C#.
 */
using System;
using LuaInterface;

public class Lua_VELNOZOWindowWithHUDWrap
{
	/// <summary>
	/// Builds the Lua-side class table for the window type. Every RegFunction and RegVar call must
	/// sit between BeginClass and EndClass, so new members have to be added inside that pair.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Registers the window class with VELNOZOWindowLua as its base, so scripts also see the base
		// class's members through inheritance.
		L.BeginClass(typeof(Lua.VELNOZOWindowWithHUD), typeof(Lua.VELNOZOWindowLua), null);
		// Each string is the name scripts use, and it is bound to the static callback named beside
		// it. A script written as window:AddHUD(...) resolves through this table.
		L.RegFunction("SetUsePoolType", SetUsePoolType);
		L.RegFunction("AddHUD", AddHUD);
		L.RegFunction("AddHUDWithPosition", AddHUDWithPosition);
		L.RegFunction("RemoveHUD", RemoveHUD);
		L.RegFunction("SetHUDActive", SetHUDActive);
		L.RegFunction("SetHUDActiveByTarget", SetHUDActiveByTarget);
		L.RegFunction("ClearHUD", ClearHUD);
		L.RegFunction("SetHUDTarget", SetHUDTarget);
		L.RegFunction("SetHUDTargetPosition", SetHUDTargetPosition);
		L.RegFunction("GetHUDTargetPosition", GetHUDTargetPosition);
		L.RegFunction("GetHUDTargetMap", GetHUDTargetMap);
		L.RegFunction("SetHUDParent", SetHUDParent);
		L.RegFunction("SetHUDOffset", SetHUDOffset);
		L.RegFunction("GetHUDWidget", GetHUDWidget);
		L.RegFunction("GetHudComponent", GetHudComponent);
		L.RegFunction("RefreshHUDPosition", RefreshHUDPosition);
		L.RegFunction("ChangeContainer", ChangeContainer);
		L.RegFunction("SetContainerActive", SetContainerActive);
		L.RegFunction("SetContainerScale", SetContainerScale);
		L.RegFunction("SetContainerGRActive", SetContainerGRActive);
		L.RegFunction("ClearHUDByEntityID", ClearHUDByEntityID);
		L.RegFunction("SetHUDScaleData", SetHUDScaleData);
		L.RegFunction("SetHUDScaleType", SetHUDScaleType);
		L.RegFunction("IsNeedLoad", IsNeedLoad);
		// Binding __eq makes Lua's == operator on two wrapped objects run op_Equality. __tostring
		// uses ToLua's shared conversion to text.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Registers a field with a getter and a setter, so scripts can both read and assign
		// updateOSValue.
		L.RegVar("updateOSValue", get_updateOSValue, set_updateOSValue);
		// Passing null as the setter leaves Instance read-only from Lua. Only its getter is wired.
		L.RegVar("Instance", get_Instance, null);
		L.EndClass();
	}

	/// <summary>
	/// Marks the method so native Lua code can call it. Ahead-of-time builds need this for static
	/// callbacks that are handed over as function pointers.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetUsePoolType(IntPtr L)
	{
		try
		{
			// The count includes the window itself. A colon call such as window:SetUsePoolType(2,
			// true) therefore puts 3 values on the stack.
			ToLua.CheckArgsCount(L, 3);
			Lua.VELNOZOWindowWithHUD obj = (Lua.VELNOZOWindowWithHUD)ToLua.CheckObject<Lua.VELNOZOWindowWithHUD>(L, 1);
			// Lua numbers arrive as double, and the cast to int truncates toward zero. For
			// example, 2.9 becomes 2 and -1.5 becomes -1.
			int _layer = (int)LuaDLL.luaL_checknumber(L, 2);
			bool _bUsePoolType = LuaDLL.luaL_checkboolean(L, 3);
			obj.SetUsePoolType(_layer, _bUsePoolType);
			// Returning 0 tells Lua the call produced no results.
			return 0;
		}
		catch (Exception e)
		{
			// Turns the C# exception into a Lua error raised on this state. Its return value is
			// returned straight back to the caller.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddHUD(IntPtr L)
	{
		try
		{
			// Seven slots: the window, type, target id, offset, follow flag, lock-rotation flag
			// and callback. A call like window:AddHUD(1, 100, offset, true, false, fn) fills
			// exactly these.
			ToLua.CheckArgsCount(L, 7);
			Lua.VELNOZOWindowWithHUD obj = (Lua.VELNOZOWindowWithHUD)ToLua.CheckObject<Lua.VELNOZOWindowWithHUD>(L, 1);
			int _type = (int)LuaDLL.luaL_checknumber(L, 2);
			int _targetID = (int)LuaDLL.luaL_checknumber(L, 3);
			UnityEngine.Vector3 _offset = ToLua.ToVector3(L, 4);
			bool _bIsFollow = LuaDLL.luaL_checkboolean(L, 5);
			bool _bIsLockRotation = LuaDLL.luaL_checkboolean(L, 6);
			// Wraps the Lua function in slot 7 as an Action<int>, so C# code can invoke it later
			// with an int argument.
			System.Action<int> _cb = (System.Action<int>)ToLua.CheckDelegate<System.Action<int>>(L, 7);
			int ret = obj.AddHUD(_type, _targetID, _offset, _bIsFollow, _bIsLockRotation, _cb);
			// The int returned by AddHUD is pushed as a Lua integer. Returning 1 tells Lua there
			// is one result.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddHUDWithPosition(IntPtr L)
	{
		try
		{
			// Same layout as AddHUD, except a map id and a cell position replace the target id.
			// That makes 8 slots in all.
			ToLua.CheckArgsCount(L, 8);
			Lua.VELNOZOWindowWithHUD obj = (Lua.VELNOZOWindowWithHUD)ToLua.CheckObject<Lua.VELNOZOWindowWithHUD>(L, 1);
			int _type = (int)LuaDLL.luaL_checknumber(L, 2);
			int _mapID = (int)LuaDLL.luaL_checknumber(L, 3);
			// Reads the integer cell position in slot 4 through ToLua's stack traits for
			// Vector3Int.
			UnityEngine.Vector3Int _cellPos = StackTraits<UnityEngine.Vector3Int>.Check(L, 4);
			UnityEngine.Vector3 offset = ToLua.ToVector3(L, 5);
			bool _bIsFollow = LuaDLL.luaL_checkboolean(L, 6);
			bool _bIsLockRotation = LuaDLL.luaL_checkboolean(L, 7);
			System.Action<int> _cb = (System.Action<int>)ToLua.CheckDelegate<System.Action<int>>(L, 8);
			int ret = obj.AddHUDWithPosition(_type, _mapID, _cellPos, offset, _bIsFollow, _bIsLockRotation, _cb);
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RemoveHUD(IntPtr L)
	{
		try
		{
			// Only the window and one id are read here. The id is truncated to int like every
			// other numeric id in this class.
			ToLua.CheckArgsCount(L, 2);
			Lua.VELNOZOWindowWithHUD obj = (Lua.VELNOZOWindowWithHUD)ToLua.CheckObject<Lua.VELNOZOWindowWithHUD>(L, 1);
			int _id = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.RemoveHUD(_id);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetHUDActive(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Lua.VELNOZOWindowWithHUD obj = (Lua.VELNOZOWindowWithHUD)ToLua.CheckObject<Lua.VELNOZOWindowWithHUD>(L, 1);
			int _id = (int)LuaDLL.luaL_checknumber(L, 2);
			bool _active = LuaDLL.luaL_checkboolean(L, 3);
			obj.SetHUDActive(_id, _active);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetHUDActiveByTarget(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Lua.VELNOZOWindowWithHUD obj = (Lua.VELNOZOWindowWithHUD)ToLua.CheckObject<Lua.VELNOZOWindowWithHUD>(L, 1);
			// The first number here is a target id, not a HUD id. It is passed to
			// SetHUDActiveByTarget as is.
			int _targetID = (int)LuaDLL.luaL_checknumber(L, 2);
			bool _active = LuaDLL.luaL_checkboolean(L, 3);
			obj.SetHUDActiveByTarget(_targetID, _active);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ClearHUD(IntPtr L)
	{
		try
		{
			// ClearHUD takes no arguments beyond the window, so exactly one stack slot is
			// expected.
			ToLua.CheckArgsCount(L, 1);
			Lua.VELNOZOWindowWithHUD obj = (Lua.VELNOZOWindowWithHUD)ToLua.CheckObject<Lua.VELNOZOWindowWithHUD>(L, 1);
			obj.ClearHUD();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetHUDTarget(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Lua.VELNOZOWindowWithHUD obj = (Lua.VELNOZOWindowWithHUD)ToLua.CheckObject<Lua.VELNOZOWindowWithHUD>(L, 1);
			int _id = (int)LuaDLL.luaL_checknumber(L, 2);
			int _targetID = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.SetHUDTarget(_id, _targetID);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetHUDTargetPosition(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			Lua.VELNOZOWindowWithHUD obj = (Lua.VELNOZOWindowWithHUD)ToLua.CheckObject<Lua.VELNOZOWindowWithHUD>(L, 1);
			int _id = (int)LuaDLL.luaL_checknumber(L, 2);
			int _mapId = (int)LuaDLL.luaL_checknumber(L, 3);
			// The position is read from slot 4 after the id and map id. Argument order in scripts
			// must match this.
			UnityEngine.Vector3Int _cellPos = StackTraits<UnityEngine.Vector3Int>.Check(L, 4);
			obj.SetHUDTargetPosition(_id, _mapId, _cellPos);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetHUDTargetPosition(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Lua.VELNOZOWindowWithHUD obj = (Lua.VELNOZOWindowWithHUD)ToLua.CheckObject<Lua.VELNOZOWindowWithHUD>(L, 1);
			int _id = (int)LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector3Int ret = obj.GetHUDTargetPosition(_id);
			// PushValue handles the Vector3Int struct, so scripts receive a value rather than a
			// reference to shared state.
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetHUDTargetMap(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Lua.VELNOZOWindowWithHUD obj = (Lua.VELNOZOWindowWithHUD)ToLua.CheckObject<Lua.VELNOZOWindowWithHUD>(L, 1);
			int _id = (int)LuaDLL.luaL_checknumber(L, 2);
			// The map id returned for the given HUD id is pushed back as a Lua integer.
			int ret = obj.GetHUDTargetMap(_id);
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetHUDParent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Lua.VELNOZOWindowWithHUD obj = (Lua.VELNOZOWindowWithHUD)ToLua.CheckObject<Lua.VELNOZOWindowWithHUD>(L, 1);
			int _id = (int)LuaDLL.luaL_checknumber(L, 2);
			// Slot 3 must hold a wrapped Transform. Otherwise CheckObject throws, and the catch
			// block below reports the error.
			UnityEngine.Transform _tran = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 3);
			obj.SetHUDParent(_id, _tran);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetHUDOffset(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Lua.VELNOZOWindowWithHUD obj = (Lua.VELNOZOWindowWithHUD)ToLua.CheckObject<Lua.VELNOZOWindowWithHUD>(L, 1);
			int _id = (int)LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector3 _offset = ToLua.ToVector3(L, 3);
			obj.SetHUDOffset(_id, _offset);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetHUDWidget(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Lua.VELNOZOWindowWithHUD obj = (Lua.VELNOZOWindowWithHUD)ToLua.CheckObject<Lua.VELNOZOWindowWithHUD>(L, 1);
			int _id = (int)LuaDLL.luaL_checknumber(L, 2);
			VELNOZO.VELNOZOWidgetBase ret = obj.GetHUDWidget(_id);
			// The widget is pushed through the UnityEngine.Object overload of Push, so scripts
			// receive it as a Unity object handle.
			ToLua.Push(L, (UnityEngine.Object)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetHudComponent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Lua.VELNOZOWindowWithHUD obj = (Lua.VELNOZOWindowWithHUD)ToLua.CheckObject<Lua.VELNOZOWindowWithHUD>(L, 1);
			int _id = (int)LuaDLL.luaL_checknumber(L, 2);
			// The component type is passed as a string in slot 3. The lookup behind that name
			// happens inside GetHudComponent.
			string _type = ToLua.CheckString(L, 3);
			UnityEngine.Component ret = obj.GetHudComponent(_id, _type);
			// The component found is returned to Lua through the same Unity-object Push used for
			// widgets.
			ToLua.Push(L, (UnityEngine.Object)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RefreshHUDPosition(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Lua.VELNOZOWindowWithHUD obj = (Lua.VELNOZOWindowWithHUD)ToLua.CheckObject<Lua.VELNOZOWindowWithHUD>(L, 1);
			int _id = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.RefreshHUDPosition(_id);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ChangeContainer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Lua.VELNOZOWindowWithHUD obj = (Lua.VELNOZOWindowWithHUD)ToLua.CheckObject<Lua.VELNOZOWindowWithHUD>(L, 1);
			int _id = (int)LuaDLL.luaL_checknumber(L, 2);
			// The second number is a container type passed as an int. A value like 3.7 arrives as
			// 3.
			int _type = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.ChangeContainer(_id, _type);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetContainerActive(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Lua.VELNOZOWindowWithHUD obj = (Lua.VELNOZOWindowWithHUD)ToLua.CheckObject<Lua.VELNOZOWindowWithHUD>(L, 1);
			int _id = (int)LuaDLL.luaL_checknumber(L, 2);
			bool _active = LuaDLL.luaL_checkboolean(L, 3);
			obj.SetContainerActive(_id, _active);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetContainerScale(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Lua.VELNOZOWindowWithHUD obj = (Lua.VELNOZOWindowWithHUD)ToLua.CheckObject<Lua.VELNOZOWindowWithHUD>(L, 1);
			int _id = (int)LuaDLL.luaL_checknumber(L, 2);
			// Reads the scale vector from slot 3 with the same conversion used for HUD offsets.
			UnityEngine.Vector3 _scale = ToLua.ToVector3(L, 3);
			obj.SetContainerScale(_id, _scale);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetContainerGRActive(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Lua.VELNOZOWindowWithHUD obj = (Lua.VELNOZOWindowWithHUD)ToLua.CheckObject<Lua.VELNOZOWindowWithHUD>(L, 1);
			int _id = (int)LuaDLL.luaL_checknumber(L, 2);
			bool _active = LuaDLL.luaL_checkboolean(L, 3);
			obj.SetContainerGRActive(_id, _active);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ClearHUDByEntityID(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Lua.VELNOZOWindowWithHUD obj = (Lua.VELNOZOWindowWithHUD)ToLua.CheckObject<Lua.VELNOZOWindowWithHUD>(L, 1);
			// Takes an entity id and hands it to ClearHUDByEntityID. No HUD id is involved.
			int _targetID = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.ClearHUDByEntityID(_targetID);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetHUDScaleData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			Lua.VELNOZOWindowWithHUD obj = (Lua.VELNOZOWindowWithHUD)ToLua.CheckObject<Lua.VELNOZOWindowWithHUD>(L, 1);
			int _id = (int)LuaDLL.luaL_checknumber(L, 2);
			// Each double is narrowed to float. The three values are passed in near, max, min
			// order, so scripts must supply them in that order.
			float _ScaleNear = (float)LuaDLL.luaL_checknumber(L, 3);
			float _ScaleMax = (float)LuaDLL.luaL_checknumber(L, 4);
			float _ScaleMin = (float)LuaDLL.luaL_checknumber(L, 5);
			obj.SetHUDScaleData(_id, _ScaleNear, _ScaleMax, _ScaleMin);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetHUDScaleType(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Lua.VELNOZOWindowWithHUD obj = (Lua.VELNOZOWindowWithHUD)ToLua.CheckObject<Lua.VELNOZOWindowWithHUD>(L, 1);
			int _id = (int)LuaDLL.luaL_checknumber(L, 2);
			// The scale type is truncated to int before it is passed on.
			int _ScaleType = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.SetHUDScaleType(_id, _ScaleType);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsNeedLoad(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Lua.VELNOZOWindowWithHUD obj = (Lua.VELNOZOWindowWithHUD)ToLua.CheckObject<Lua.VELNOZOWindowWithHUD>(L, 1);
			int _targetId = (int)LuaDLL.luaL_checknumber(L, 2);
			bool ret = obj.IsNeedLoad(_targetId);
			// The bool result is pushed as a Lua boolean, one result.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Both operands are read as untyped objects and cast to UnityEngine.Object. An operand
			// of another type makes the cast throw, and that becomes a Lua error.
			UnityEngine.Object leftValue = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object rightValue = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses Unity's overloaded == on UnityEngine.Object, under which a destroyed
			// object compares equal to null.
			bool ret = leftValue == rightValue;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_updateOSValue(IntPtr L)
	{
		// The object is declared outside the try, so the catch block can still pass whatever was
		// read to the error report.
		object o = null;

		try
		{
			// The getter reads the window from slot 1, because Lua field access passes the indexed
			// object first.
			o = ToLua.ToObject(L, 1);
			Lua.VELNOZOWindowWithHUD obj = (Lua.VELNOZOWindowWithHUD)o;
			float ret = obj.updateOSValue;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// The object and a message naming updateOSValue are passed along, so a nil receiver
			// can be reported in terms of the field being indexed.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index updateOSValue on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			// Instance is static, so no stack slot is read. The value is pushed through the
			// Unity-object Push overload.
			ToLua.Push(L, (UnityEngine.Object)Lua.VELNOZOWindowWithHUD.Instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_updateOSValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Lua.VELNOZOWindowWithHUD obj = (Lua.VELNOZOWindowWithHUD)o;
			// The new value comes from slot 2, after the window in slot 1. It is narrowed from
			// double to float before being stored.
			float value = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.updateOSValue = value;
			return 0;
		}
		catch (Exception e)
		{
			// Reports failures the same way as the getter, using the same nil-index message for
			// this field.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index updateOSValue on a nil value");
		}
	}
}
