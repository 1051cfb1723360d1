/*
 * Exposes the WorldObject.WorldObjectManager singleton to Lua through the ToLua bridge. Register
 * builds the class table once and binds each Lua-visible name to a static callback in this class,
 * and each callback runs whenever a script calls that name. A callback reads its arguments off the
 * Lua stack, with the manager itself at index 1 from a colon call such as mgr:SelectCloud(3). It
 * converts them to C# types, calls the manager method of the same name, pushes any result and
 * returns how many values it pushed. Methods with optional trailing parameters pick an overload by
 * argument count, and sometimes by the Lua types of the trailing slots, and fill omitted
 * parameters with fixed defaults. Every C# exception raised while reading or calling is caught and
 * turned into a Lua error at the script's call site.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using LuaInterface;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Holds only static members and keeps no state between calls, so each callback depends only on the
/// Lua stack it is handed and on the manager object found at index 1.
/// </summary>
public class WorldObject_WorldObjectManagerWrap
{
	/// <summary>
	/// Must run against a LuaState before any script touches this class. BeginClass and EndClass
	/// bracket the registrations, and every RegFunction and RegVar between them lands on the
	/// WorldObjectManager class table. Calling a name that is not registered here fails only when
	/// the script reaches that call.
	/// </summary>
	public static void Register(LuaState L)
	{
		// The base type SharedSingletonBehaviour<WorldObjectManager> is given so that names not
		// registered on this table can be resolved through the base class's own bindings. The null
		// third argument leaves the Lua-side class name to come from the type.
		L.BeginClass(typeof(global::WorldObject.WorldObjectManager), typeof(global::Common.SharedSingletonBehaviour<global::WorldObject.WorldObjectManager>), null);
		// Each RegFunction pairs a Lua name with a static callback below, and the Lua name matches
		// the C# manager method it forwards to. Renaming the C# method does not change the Lua
		// name, so the string and the callback must be updated together.
		L.RegFunction("OnApplicationPause", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.OnApplicationPause));
		L.RegFunction("PauseMoveUpdate", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.PauseMoveUpdate));
		L.RegFunction("ResumeMoveUpdate", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.ResumeMoveUpdate));
		L.RegFunction("SetQuit", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.SetQuit));
		L.RegFunction("InitCameraData", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.InitCameraData));
		L.RegFunction("BindHUDPanel", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.BindHUDPanel));
		L.RegFunction("BindSymbolPanel", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.BindSymbolPanel));
		L.RegFunction("BindLuaCallback", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.BindLuaCallback));
		L.RegFunction("TryGetLuaFunction", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.TryGetLuaFunction));
		L.RegFunction("SetCloud", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.SetCloud));
		L.RegFunction("SetClouds", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.SetClouds));
		L.RegFunction("SelectCloud", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.SelectCloud));
		L.RegFunction("PushData", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.PushData));
		L.RegFunction("PopData", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.PopData));
		L.RegFunction("ContainData", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.ContainData));
		L.RegFunction("GetData", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.GetData));
		L.RegFunction("FindData", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.FindData));
		L.RegFunction("PushMove", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.PushMove));
		L.RegFunction("PopMove", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.PopMove));
		L.RegFunction("ContainMove", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.ContainMove));
		L.RegFunction("GetMove", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.GetMove));
		L.RegFunction("CreateHUD", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.CreateHUD));
		L.RegFunction("OnHUDCreated", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.OnHUDCreated));
		L.RegFunction("RemoveHUD", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.RemoveHUD));
		L.RegFunction("CreateSymbol", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.CreateSymbol));
		L.RegFunction("CreateLOD", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.CreateLOD));
		L.RegFunction("PushLine", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.PushLine));
		L.RegFunction("PopLine", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.PopLine));
		L.RegFunction("ContainLine", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.ContainLine));
		L.RegFunction("GetLine", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.GetLine));
		L.RegFunction("GetHUDAnchoredPos", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.GetHUDAnchoredPos));
		L.RegFunction("GetScreenPoint", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.GetScreenPoint));
		L.RegFunction("GetSymbolAnchoredPos", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.GetSymbolAnchoredPos));
		L.RegFunction("CheckSymbolPos", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.CheckSymbolPos));
		L.RegFunction("GetSymbolPos", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.GetSymbolPos));
		L.RegFunction("ShowObjectRoot", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.ShowObjectRoot));
		L.RegFunction("GetCloudUIMask", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.GetCloudUIMask));
		L.RegFunction("GetObjectDataList", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.GetObjectDataList));
		L.RegFunction("RayHitEntity", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.RayHitEntity));
		L.RegFunction("MoveCameraByScreenSpacing", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.MoveCameraByScreenSpacing));
		L.RegFunction("ZoomCameraByScreenSpacing", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.ZoomCameraByScreenSpacing));
		L.RegFunction("ClickCameraByScreenSpacing", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.ClickCameraByScreenSpacing));
		L.RegFunction("CameraLookAtUnit", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.CameraLookAtUnit));
		// The _Duration variants are separate Lua names, not overloads of CameraLookAtUnit. Each
		// has its own argument-count dispatch in its callback below.
		L.RegFunction("CameraLookAtUnit_Duration", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.CameraLookAtUnit_Duration));
		L.RegFunction("CameraLookAtPosition", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.CameraLookAtPosition));
		L.RegFunction("CameraLookAtPosition_Duration", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.CameraLookAtPosition_Duration));
		// CameraLookAtPosition_Duration and CameraLookAtPositiont_Duration are two distinct names
		// with different first arguments. The first takes a position vector and the second takes
		// an object key string, so a script must pick the spelling that matches the argument it
		// has.
		L.RegFunction("CameraLookAtPositiont_Duration", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.CameraLookAtPositiont_Duration));
		L.RegFunction("GetCameraPosition", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.GetCameraPosition));
		L.RegFunction("GetCameraRotation", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.GetCameraRotation));
		L.RegFunction("SetCameraPosition", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.SetCameraPosition));
		L.RegFunction("MoveCameraPosition", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.MoveCameraPosition));
		L.RegFunction("LockCameraInRange", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.LockCameraInRange));
		L.RegFunction("LockDeflectionAngle", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.LockDeflectionAngle));
		L.RegFunction("LockTipsInRange", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.LockTipsInRange));
		L.RegFunction("ResetDefaultPosition", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.ResetDefaultPosition));
		L.RegFunction("LockCameraLookAtUnit", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.LockCameraLookAtUnit));
		L.RegFunction("UnlockCameraLookAtUnit", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.UnlockCameraLookAtUnit));
		L.RegFunction("SetCameraShow", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.SetCameraShow));
		L.RegFunction("SetCameraCurveWork", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.SetCameraCurveWork));
		L.RegFunction("GetCamera", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.GetCamera));
		L.RegFunction("CameraPathMove", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.CameraPathMove));
		L.RegFunction("OnCameraViewChange", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.OnCameraViewChange));
		L.RegFunction("GetCameraCurveValue", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.GetCameraCurveValue));
		L.RegFunction("GetCameraCurveDelta", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.GetCameraCurveDelta));
		L.RegFunction("GetCameraPositionLookAtUnit", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.GetCameraPositionLookAtUnit));
		// GetCameraPoisitonLookAtPoisiton and GetCameraCuvreAngle are exposed under exactly these
		// spellings, the same as the manager methods. Lua scripts have to use them letter for
		// letter.
		L.RegFunction("GetCameraPoisitonLookAtPoisiton", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.GetCameraPoisitonLookAtPoisiton));
		L.RegFunction("GetCameraCuvreAngle", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.GetCameraCuvreAngle));
		L.RegFunction("KillCameraTween", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.KillCameraTween));
		L.RegFunction("ChangeModel", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.ChangeModel));
		L.RegFunction("SetAnimation", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.SetAnimation));
		L.RegFunction("FreezeAnimation", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.FreezeAnimation));
		L.RegFunction("SetUnitShadow", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.SetUnitShadow));
		L.RegFunction("SetFlipX", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.SetFlipX));
		L.RegFunction("SetRotation", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.SetRotation));
		L.RegFunction("PlayModelEffect", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.PlayModelEffect));
		L.RegFunction("StopModelEffect", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.StopModelEffect));
		L.RegFunction("StopModelAllEffect", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.StopModelAllEffect));
		L.RegFunction("ChangeModelColor", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.ChangeModelColor));
		L.RegFunction("ChangeModelMount", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.ChangeModelMount));
		L.RegFunction("ClearModelMount", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.ClearModelMount));
		L.RegFunction("SetModelSlotIcon", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.SetModelSlotIcon));
		L.RegFunction("SetModelScale", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.SetModelScale));
		L.RegFunction("SetObjectPosition", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.SetObjectPosition));
		L.RegFunction("SetUnitModelFreeze", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.SetUnitModelFreeze));
		L.RegFunction("GetUnitEntity", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.GetUnitEntity));
		// __eq and __tostring are Lua metamethods. An == between two manager userdata goes through
		// op_Equality below, and tostring() goes through ToLua's shared op_ToString.
		L.RegFunction("__eq", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// RegVar turns a field into a Lua property with a getter callback and an optional setter
		// callback. pause, mapLODThings and moveKeys get both, so scripts can read and assign
		// them.
		L.RegVar("pause", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.get_pause), new LuaCSFunction(WorldObject_WorldObjectManagerWrap.set_pause));
		L.RegVar("mapLODThings", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.get_mapLODThings), new LuaCSFunction(WorldObject_WorldObjectManagerWrap.set_mapLODThings));
		L.RegVar("moveKeys", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.get_moveKeys), new LuaCSFunction(WorldObject_WorldObjectManagerWrap.set_moveKeys));
		// isQuit, lockCenterUnit and mapLODCount are registered with a null setter, so Lua can
		// read them through this binding but has no setter to assign through. isQuit can only be
		// influenced from Lua through the SetQuit method.
		L.RegVar("isQuit", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.get_isQuit), null);
		L.RegVar("lockCenterUnit", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.get_lockCenterUnit), null);
		L.RegVar("mapLODCount", new LuaCSFunction(WorldObject_WorldObjectManagerWrap.get_mapLODCount), null);
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback lets native Lua call this static method when the player is compiled
	/// ahead of time, and every callback in this class carries it. This callback forwards a pause
	/// flag. It accepts exactly the manager plus one boolean, because CheckArgsCount rejects any
	/// other count before anything is read.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnApplicationPause(IntPtr L)
	{
		// result is the number of values left on the stack for the script. Here it is 0, so the
		// Lua call returns nothing.
		int result;
		try
		{
			// The count includes the manager at index 1, so mgr:OnApplicationPause(true) occupies
			// two stack slots.
			ToLua.CheckArgsCount(L, 2);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			// luaL_checkboolean requires a real boolean. Unlike lua_toboolean, it does not read
			// nil as false or a number as true, so a wrong type becomes a Lua argument error.
			bool inPause = LuaDLL.luaL_checkboolean(L, 2);
			worldObjectManager.OnApplicationPause(inPause);
			result = 0;
		}
		catch (Exception ex)
		{
			// toluaL_exception raises the caught exception as a Lua error on this state. Its int
			// is returned only to satisfy the callback signature; the script sees the error at the
			// call site.
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Takes only the manager. PauseMoveUpdate and ResumeMoveUpdate keep no counter in this
	/// binding, so each Lua call reaches the manager exactly once, and how unmatched pause or
	/// resume calls behave is up to the manager.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PauseMoveUpdate(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			worldObjectManager.PauseMoveUpdate();
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Counterpart of PauseMoveUpdate, with the same single-slot signature. It is an error to pass
	/// any argument besides the manager.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ResumeMoveUpdate(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			worldObjectManager.ResumeMoveUpdate();
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// isQuit is read-only from Lua, so scripts pass a quit flag through this method instead of
	/// assigning the property. The boolean must be a real Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetQuit(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			bool isQuit = LuaDLL.luaL_checkboolean(L, 2);
			worldObjectManager.SetQuit(isQuit);
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Requires exactly three slots: the manager, a camera setting and an Euler-angle vector.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitCameraData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			// StackTraits<WorldCameraSetting>.Check uses whatever stack conversion ToLua has
			// registered for WorldCameraSetting and raises an argument error if slot 2 does not
			// fit it.
			global::WorldObject.WorldCameraSetting setting = StackTraits<global::WorldObject.WorldCameraSetting>.Check(L, 2);
			// ToVector3 reads the Lua vector in slot 2's neighbour, slot 3, as a Unity Vector3, so
			// the angles arrive as a plain value, not as a reference to the Lua object.
			Vector3 eulerAngle = ToLua.ToVector3(L, 3);
			worldObjectManager.InitCameraData(setting, eulerAngle);
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Hands a Lua window object and two maximum counts to the manager. All four slots are
	/// required; the window must be a VELNOZOWindowLua userdata, or CheckObject raises an argument
	/// error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BindHUDPanel(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			global::Lua.VELNOZOWindowLua gui = (global::Lua.VELNOZOWindowLua)ToLua.CheckObject<global::Lua.VELNOZOWindowLua>(L, 2);
			// Casting the Lua number to int drops the fraction toward zero, so 99.9 arrives as 99
			// and -0.5 arrives as 0. The same truncation applies to every (int) cast of
			// luaL_checknumber in this class.
			int hudHpMax = (int)LuaDLL.luaL_checknumber(L, 3);
			int hudMpMax = (int)LuaDLL.luaL_checknumber(L, 4);
			worldObjectManager.BindHUDPanel(gui, hudHpMax, hudMpMax);
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Like BindHUDPanel but with a single maximum count, so it takes three slots instead of four.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BindSymbolPanel(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			global::Lua.VELNOZOWindowLua gui = (global::Lua.VELNOZOWindowLua)ToLua.CheckObject<global::Lua.VELNOZOWindowLua>(L, 2);
			int symbolHpMax = (int)LuaDLL.luaL_checknumber(L, 3);
			worldObjectManager.BindSymbolPanel(gui, symbolHpMax);
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Stores a list of Lua callbacks on the manager. CheckObjectArray converts the Lua array in
	/// slot 2 into a LuaFunction[] and raises an argument error if slot 2 cannot be read as an
	/// array of functions.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BindLuaCallback(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			// The LuaFunction objects wrap references to the script's functions. The Lua functions
			// stay reachable from C# for as long as the manager holds the array.
			LuaFunction[] luaCallbacks = ToLua.CheckObjectArray<LuaFunction>(L, 2);
			worldObjectManager.BindLuaCallback(luaCallbacks);
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Looks up one stored Lua callback either by an int index or by a WorldLuaCallbackEnum value
	/// and returns it to the script. The overload is chosen by the Lua type of slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int TryGetLuaFunction(IntPtr L)
	{
		int result;
		try
		{
			// lua_gettop gives the number of arguments actually passed, including the manager, so
			// the branches below test the count directly instead of calling CheckArgsCount.
			int num = LuaDLL.lua_gettop(L);
			// Branches are tried in order and the first match wins. A value that passes the int
			// test never reaches the enum branch, and a value that fails both tests, or a call
			// with any other count, ends in luaL_throw.
			if (num == 2 && TypeChecker.CheckTypes<int>(L, 2))
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				// lua_tonumber is enough here because CheckTypes has already confirmed slot 2, so
				// no second check is made. A Lua 3.0 reads as index 3.
				int luaCallbackIndex = (int)LuaDLL.lua_tonumber(L, 2);
				LuaFunction luaFunction = worldObjectManager.TryGetLuaFunction(luaCallbackIndex);
				// Pushes the returned LuaFunction back onto the stack as the single result, so a
				// script can call it directly.
				ToLua.Push(L, luaFunction);
				result = 1;
			}
			else if (num == 2 && TypeChecker.CheckTypes<global::WorldObject.WorldLuaCallbackEnum>(L, 2))
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				// ToObject returns the boxed enum that ToLua built from slot 2, and the cast
				// unboxes it to WorldLuaCallbackEnum.
				global::WorldObject.WorldLuaCallbackEnum luaCallback = (global::WorldObject.WorldLuaCallbackEnum)ToLua.ToObject(L, 2);
				LuaFunction luaFunction = worldObjectManager.TryGetLuaFunction(luaCallback);
				ToLua.Push(L, luaFunction);
				result = 1;
			}
			else
			{
				// luaL_throw raises a Lua error carrying this message, naming the C# method so the
				// failing call can be traced. The assignment only satisfies the int return.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: WorldObject.WorldObjectManager.TryGetLuaFunction");
			}
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Sets one cloud, with an optional delay and an optional completion callback. Omitted
	/// parameters default to a delay of 0 and no callback, so mgr:SetCloud(5) becomes SetCloud(5,
	/// 0f, null) and mgr:SetCloud(5, 1.5) becomes SetCloud(5, 1.5f, null).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetCloud(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				// The id reaches SetCloud in a variable named cloutId; it is truncated to int like
				// every other id here.
				int cloutId = (int)LuaDLL.luaL_checknumber(L, 2);
				worldObjectManager.SetCloud(cloutId, 0f, null);
				result = 0;
			}
			else if (num == 3)
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				int cloutId = (int)LuaDLL.luaL_checknumber(L, 2);
				float delay = (float)LuaDLL.luaL_checknumber(L, 3);
				worldObjectManager.SetCloud(cloutId, delay, null);
				result = 0;
			}
			else if (num == 4)
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				int cloutId = (int)LuaDLL.luaL_checknumber(L, 2);
				float delay = (float)LuaDLL.luaL_checknumber(L, 3);
				// CheckDelegate wraps the Lua function in slot 4 as an Action<int>, so when the
				// manager invokes it, control passes back into the script with one integer
				// argument.
				Action<int> onFinish = (Action<int>)ToLua.CheckDelegate<Action<int>>(L, 4);
				worldObjectManager.SetCloud(cloutId, delay, onFinish);
				result = 0;
			}
			else
			{
				// Any count other than 2, 3 or 4 is rejected here, including a call that passes
				// extra trailing arguments.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: WorldObject.WorldObjectManager.SetCloud");
			}
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Sets several clouds at once. With only the manager on the stack it calls SetClouds(null);
	/// with one more slot it reads that slot as an int array. How the manager treats null is not
	/// decided here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetClouds(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				worldObjectManager.SetClouds(null);
				result = 0;
			}
			else if (num == 2)
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				// CheckNumberArray converts each element of the Lua array to int, so an array {1,
				// 2.9} arrives as [1, 2] after truncation.
				int[] cloudIds = ToLua.CheckNumberArray<int>(L, 2);
				worldObjectManager.SetClouds(cloudIds);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: WorldObject.WorldObjectManager.SetClouds");
			}
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Forwards one cloud id. The count must be exactly two, and a fractional id is truncated
	/// toward zero.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SelectCloud(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			int cloudId = (int)LuaDLL.luaL_checknumber(L, 2);
			worldObjectManager.SelectCloud(cloudId);
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Adds a WorldObjectData object and returns the manager's boolean result to Lua. Slot 2 must
	/// be a WorldObjectData userdata; CheckObject raises an argument error for any other type,
	/// including nil.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PushData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			global::WorldObject.WorldObjectData objData = (global::WorldObject.WorldObjectData)ToLua.CheckObject<global::WorldObject.WorldObjectData>(L, 2);
			// The boolean is pushed as the one result, so a script can write local ok =
			// mgr:PushData(d).
			bool b = worldObjectManager.PushData(objData);
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Removes a data entry by string key. PushData takes an object while PopData, ContainData and
	/// GetData take a key, and this binding does no mapping between the two.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PopData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			string objDataKey = ToLua.CheckString(L, 2);
			worldObjectManager.PopData(objDataKey);
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Reports whether the manager holds an entry for the key. The answer is pushed as a single Lua
	/// boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ContainData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			string objDataKey = ToLua.CheckString(L, 2);
			bool b = worldObjectManager.ContainData(objDataKey);
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Returns the WorldObjectData stored under the key. PushObject wraps the returned object as
	/// userdata, so the script receives a reference to the same C# object, not a Lua table copy.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			string objDataKey = ToLua.CheckString(L, 2);
			global::WorldObject.WorldObjectData d = worldObjectManager.GetData(objDataKey);
			ToLua.PushObject(L, d);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Searches data entries with a predicate written in Lua. CheckDelegate wraps the script
	/// function as Func&lt;WorldObjectData, bool&gt;, so each time FindData calls the predicate,
	/// control passes back into Lua with one WorldObjectData argument.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int FindData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			Func<global::WorldObject.WorldObjectData, bool> predicate = (Func<global::WorldObject.WorldObjectData, bool>)ToLua.CheckDelegate<Func<global::WorldObject.WorldObjectData, bool>>(L, 2);
			global::WorldObject.WorldObjectData d = worldObjectManager.FindData(predicate);
			ToLua.PushObject(L, d);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Adds a WorldMoveTeam to the manager. Unlike PushData it returns nothing to Lua, so a script
	/// cannot tell from this call whether the add took effect.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PushMove(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			global::WorldObject.WorldMoveTeam move = (global::WorldObject.WorldMoveTeam)ToLua.CheckObject<global::WorldObject.WorldMoveTeam>(L, 2);
			worldObjectManager.PushMove(move);
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Removes a move entry by string key. Like the data family, moves are added as objects but
	/// removed, tested and fetched by key.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PopMove(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			string moveKey = ToLua.CheckString(L, 2);
			worldObjectManager.PopMove(moveKey);
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Reports whether a move exists for the key, as one Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ContainMove(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			string moveKey = ToLua.CheckString(L, 2);
			bool b = worldObjectManager.ContainMove(moveKey);
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Returns the WorldMoveTeam for the key as a userdata reference to the C# object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMove(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			string moveKey = ToLua.CheckString(L, 2);
			global::WorldObject.WorldMoveTeam d = worldObjectManager.GetMove(moveKey);
			ToLua.PushObject(L, d);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Creates a HUD widget for an object and returns it. All four slots are required and read in
	/// the order key, name, sprite name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateHUD(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			string objKey = ToLua.CheckString(L, 2);
			string objName = ToLua.CheckString(L, 3);
			string hpSpritName = ToLua.CheckString(L, 4);
			// The returned WorldHUDWidget is pushed as the single result, so the script can keep
			// and use the widget directly.
			global::WorldObject.WorldHUDWidget hudWidget = worldObjectManager.CreateHUD(objKey, objName, hpSpritName);
			ToLua.Push(L, hudWidget);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Its argument order is key, level, name, which differs from CreateHUD's key, name, sprite
	/// name. Swapping the order in a script produces an argument error at slot 3 when a string sits
	/// where the number is expected.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnHUDCreated(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			string objKey = ToLua.CheckString(L, 2);
			// The level is truncated to int, so 10.7 arrives as 10.
			int level = (int)LuaDLL.luaL_checknumber(L, 3);
			string objName = ToLua.CheckString(L, 4);
			worldObjectManager.OnHUDCreated(objKey, level, objName);
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Removes the HUD for one object key. Exactly two slots are accepted.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveHUD(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			string objKey = ToLua.CheckString(L, 2);
			worldObjectManager.RemoveHUD(objKey);
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Creates a symbol from an int id and returns the GameObject. PushSealed pushes it using
	/// GameObject's registered metatable.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateSymbol(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			int symbolId = (int)LuaDLL.luaL_checknumber(L, 2);
			GameObject go = worldObjectManager.CreateSymbol(symbolId);
			ToLua.PushSealed(L, go);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Takes only the manager and returns the new WorldLODModel as the single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateLOD(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			global::WorldObject.WorldLODModel o = worldObjectManager.CreateLOD();
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Adds a line under a key from a list of points and returns the manager's boolean result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PushLine(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			string lineKey = ToLua.CheckString(L, 2);
			// CheckStructArray copies the Lua array of vectors into a Vector3[]. Changing the Lua
			// table after the call does not change the array the manager received.
			Vector3[] positions = ToLua.CheckStructArray<Vector3>(L, 3);
			bool flag = worldObjectManager.PushLine(lineKey, positions);
			LuaDLL.lua_pushboolean(L, flag);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Removes the line stored under the key. Exactly two slots are required.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PopLine(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			string lineKey = ToLua.CheckString(L, 2);
			worldObjectManager.PopLine(lineKey);
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Reports whether a line exists for the key, as one Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ContainLine(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			string lineKey = ToLua.CheckString(L, 2);
			bool flag = worldObjectManager.ContainLine(lineKey);
			LuaDLL.lua_pushboolean(L, flag);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Returns the LineRenderer for the key via PushSealed, so the script gets the Unity component
	/// as userdata.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLine(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			string lineKey = ToLua.CheckString(L, 2);
			LineRenderer lineRenderer = worldObjectManager.GetLine(lineKey);
			ToLua.PushSealed(L, lineRenderer);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Converts a world position (Vector3) into a HUD anchored position (Vector2). The result is
	/// pushed as a Lua vector value, so changing it in Lua does not affect the manager.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetHUDAnchoredPos(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			// ToVector3 reads slot 2 without a check-style call. The only arity check is
			// CheckArgsCount above.
			Vector3 worldPosiotn = ToLua.ToVector3(L, 2);
			Vector2 v = worldObjectManager.GetHUDAnchoredPos(worldPosiotn);
			ToLua.Push(L, v);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Converts a world position into a screen point, returned as a Vector2. The input and output
	/// types match GetHUDAnchoredPos; only the manager method differs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetScreenPoint(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			Vector3 worldPos = ToLua.ToVector3(L, 2);
			Vector2 v = worldObjectManager.GetScreenPoint(worldPos);
			ToLua.Push(L, v);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Converts a world position into an anchored position for the symbol layer, returned as a
	/// Vector2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSymbolAnchoredPos(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			Vector3 worldPosiotn = ToLua.ToVector3(L, 2);
			Vector2 v = worldObjectManager.GetSymbolAnchoredPos(worldPosiotn);
			ToLua.Push(L, v);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Tests a 2D position and returns one boolean. The Vector2 is read from slot 2 by ToVector2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CheckSymbolPos(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			Vector2 pos = ToLua.ToVector2(L, 2);
			bool b = worldObjectManager.CheckSymbolPos(pos);
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Goes the opposite way from GetSymbolAnchoredPos. It takes a Vector2 screen point and returns
	/// a Vector3 position.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSymbolPos(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			Vector2 screenPoint = ToLua.ToVector2(L, 2);
			Vector3 v = worldObjectManager.GetSymbolPos(screenPoint);
			ToLua.Push(L, v);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Passes a show or hide flag for the object root. It must be a real Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ShowObjectRoot(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			bool show = LuaDLL.luaL_checkboolean(L, 2);
			worldObjectManager.ShowObjectRoot(show);
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Takes an int in a variable named luaCallbackIndex and an array of cloud ids, and returns the
	/// RenderTexture the manager produces. Both arrays and numbers are truncated to int as they are
	/// read.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCloudUIMask(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			int luaCallbackIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			int[] cloudId = ToLua.CheckNumberArray<int>(L, 3);
			// The RenderTexture is pushed as Unity object userdata, so the script holds a
			// reference to the same texture the manager returned.
			RenderTexture renderTexture = worldObjectManager.GetCloudUIMask(luaCallbackIndex, cloudId);
			ToLua.Push(L, renderTexture);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Returns the manager's list of WorldObjectData. PushSealed wraps the List object as userdata
	/// rather than converting it to a Lua table, so the script uses the List binding to read it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetObjectDataList(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			List<global::WorldObject.WorldObjectData> objectDataList = worldObjectManager.GetObjectDataList();
			ToLua.PushSealed(L, objectDataList);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Casts a ray from a 2D UI position and returns the manager's List&lt;int&gt; of hits. Like
	/// GetObjectDataList, it is pushed as a List userdata, not a Lua table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RayHitEntity(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			Vector2 uguiPos = ToLua.ToVector2(L, 2);
			List<int> listEntity = worldObjectManager.RayHitEntity(uguiPos);
			ToLua.PushSealed(L, listEntity);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Drags the camera based on two screen positions. Exactly six slots are required: manager,
	/// previous position, current position, spacing, delay and a scale factor.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int MoveCameraByScreenSpacing(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 6);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			// The previous position is read as a Vector3 while the current position and the
			// spacing are Vector2. Slot 2 must therefore hold a value ToVector3 can read.
			Vector3 preScreenPos = ToLua.ToVector3(L, 2);
			Vector2 currScreenPos = ToLua.ToVector2(L, 3);
			Vector2 screenSpacing = ToLua.ToVector2(L, 4);
			float delay = (float)LuaDLL.luaL_checknumber(L, 5);
			float scaled = (float)LuaDLL.luaL_checknumber(L, 6);
			worldObjectManager.MoveCameraByScreenSpacing(preScreenPos, currScreenPos, screenSpacing, delay, scaled);
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Forwards one zoom value as a float. The double from Lua is narrowed to float, so very small
	/// differences between values can be lost.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ZoomCameraByScreenSpacing(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			float value = (float)LuaDLL.luaL_checknumber(L, 2);
			worldObjectManager.ZoomCameraByScreenSpacing(value);
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Handles a click at a screen position with an int layer mask and returns the manager's
	/// boolean result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClickCameraByScreenSpacing(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			Vector2 currScreenPos = ToLua.ToVector2(L, 2);
			// The mask is truncated to int like the other ids, so it should be passed as a whole
			// number such as 256.
			int layerMask = (int)LuaDLL.luaL_checknumber(L, 3);
			bool b = worldObjectManager.ClickCameraByScreenSpacing(currScreenPos, layerMask);
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Points the camera at an object by key. It maps up to six Lua arguments onto two manager
	/// overloads, one without a delay (key, trace, callback, ease) and one with a delay (key,
	/// delay, trace, callback, ease). The ease defaults to Ease.InQuint and trace defaults to false
	/// wherever they are omitted.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CameraLookAtUnit(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// With only the key, the no-delay overload is used, so mgr:CameraLookAtUnit("k")
			// becomes CameraLookAtUnit("k", false, null, Ease.InQuint).
			if (num == 2)
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				string objKey = ToLua.CheckString(L, 2);
				worldObjectManager.CameraLookAtUnit(objKey, false, null, Ease.InQuint);
				result = 0;
			}
			else if (num == 3 && TypeChecker.CheckTypes<bool>(L, 3))
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				string objKey = ToLua.CheckString(L, 2);
				// lua_toboolean suffices after the CheckTypes test. It would read any non-nil,
				// non-false value as true, but the test has already limited slot 3 to a boolean.
				bool trace = LuaDLL.lua_toboolean(L, 3);
				worldObjectManager.CameraLookAtUnit(objKey, trace, null, Ease.InQuint);
				result = 0;
			}
			else if (num == 3 && TypeChecker.CheckTypes<float>(L, 3))
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				string objKey = ToLua.CheckString(L, 2);
				float delay = (float)LuaDLL.lua_tonumber(L, 3);
				worldObjectManager.CameraLookAtUnit(objKey, delay, false, null, Ease.InQuint);
				result = 0;
			}
			else if (num == 4 && TypeChecker.CheckTypes<bool, TweenCallback>(L, 3))
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				string objKey = ToLua.CheckString(L, 2);
				bool trace = LuaDLL.lua_toboolean(L, 3);
				TweenCallback method = (TweenCallback)ToLua.ToObject(L, 4);
				worldObjectManager.CameraLookAtUnit(objKey, trace, method, Ease.InQuint);
				result = 0;
			}
			else if (num == 4 && TypeChecker.CheckTypes<float, bool>(L, 3))
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				string objKey = ToLua.CheckString(L, 2);
				float delay = (float)LuaDLL.lua_tonumber(L, 3);
				bool trace = LuaDLL.lua_toboolean(L, 4);
				worldObjectManager.CameraLookAtUnit(objKey, delay, trace, null, Ease.InQuint);
				result = 0;
			}
			else if (num == 5 && TypeChecker.CheckTypes<bool, TweenCallback, Ease>(L, 3))
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				string objKey = ToLua.CheckString(L, 2);
				bool trace = LuaDLL.lua_toboolean(L, 3);
				TweenCallback method = (TweenCallback)ToLua.ToObject(L, 4);
				Ease ease = (Ease)ToLua.ToObject(L, 5);
				worldObjectManager.CameraLookAtUnit(objKey, trace, method, ease);
				result = 0;
			}
			else if (num == 5 && TypeChecker.CheckTypes<float, bool, TweenCallback>(L, 3))
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				string objKey = ToLua.CheckString(L, 2);
				float delay = (float)LuaDLL.lua_tonumber(L, 3);
				bool trace = LuaDLL.lua_toboolean(L, 4);
				TweenCallback method = (TweenCallback)ToLua.ToObject(L, 5);
				worldObjectManager.CameraLookAtUnit(objKey, delay, trace, method, Ease.InQuint);
				result = 0;
			}
			else if (num == 6)
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				string objKey = ToLua.CheckString(L, 2);
				float delay = (float)LuaDLL.luaL_checknumber(L, 3);
				bool trace = LuaDLL.luaL_checkboolean(L, 4);
				TweenCallback method = (TweenCallback)ToLua.CheckDelegate<TweenCallback>(L, 5);
				// CheckObject with typeof(Ease) unboxes the DOTween Ease enum value from slot 6.
				Ease ease = (Ease)ToLua.CheckObject(L, 6, typeof(Ease));
				worldObjectManager.CameraLookAtUnit(objKey, delay, trace, method, ease);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: WorldObject.WorldObjectManager.CameraLookAtUnit");
			}
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Like CameraLookAtUnit but always with a delay in slot 3, which is read with luaL_checknumber
	/// in every branch. Overload choice therefore starts at slot 4: a number there is a duration,
	/// and a function is a callback.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CameraLookAtUnit_Duration(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// With only key and delay, the no-duration overload is used with no callback and
			// Ease.InQuint.
			if (num == 3)
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				string objKey = ToLua.CheckString(L, 2);
				float delay = (float)LuaDLL.luaL_checknumber(L, 3);
				worldObjectManager.CameraLookAtUnit_Duration(objKey, delay, null, Ease.InQuint);
				result = 0;
			}
			else if (num == 4 && TypeChecker.CheckTypes<float>(L, 4))
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				string objKey = ToLua.CheckString(L, 2);
				// Slot 3 is not part of the branch test, so a non-number delay raises an argument
				// error here instead of trying another branch.
				float delay = (float)LuaDLL.luaL_checknumber(L, 3);
				float duration = (float)LuaDLL.lua_tonumber(L, 4);
				worldObjectManager.CameraLookAtUnit_Duration(objKey, delay, duration, null, Ease.InQuint);
				result = 0;
			}
			else if (num == 4 && TypeChecker.CheckTypes<TweenCallback>(L, 4))
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				string objKey = ToLua.CheckString(L, 2);
				float delay = (float)LuaDLL.luaL_checknumber(L, 3);
				TweenCallback method = (TweenCallback)ToLua.ToObject(L, 4);
				worldObjectManager.CameraLookAtUnit_Duration(objKey, delay, method, Ease.InQuint);
				result = 0;
			}
			else if (num == 5 && TypeChecker.CheckTypes<float, TweenCallback>(L, 4))
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				string objKey = ToLua.CheckString(L, 2);
				float delay = (float)LuaDLL.luaL_checknumber(L, 3);
				float duration = (float)LuaDLL.lua_tonumber(L, 4);
				TweenCallback method = (TweenCallback)ToLua.ToObject(L, 5);
				worldObjectManager.CameraLookAtUnit_Duration(objKey, delay, duration, method, Ease.InQuint);
				result = 0;
			}
			else if (num == 5 && TypeChecker.CheckTypes<TweenCallback, Ease>(L, 4))
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				string objKey = ToLua.CheckString(L, 2);
				float delay = (float)LuaDLL.luaL_checknumber(L, 3);
				TweenCallback method = (TweenCallback)ToLua.ToObject(L, 4);
				Ease ease = (Ease)ToLua.ToObject(L, 5);
				worldObjectManager.CameraLookAtUnit_Duration(objKey, delay, method, ease);
				result = 0;
			}
			else if (num == 6)
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				string objKey = ToLua.CheckString(L, 2);
				float delay = (float)LuaDLL.luaL_checknumber(L, 3);
				float duration = (float)LuaDLL.luaL_checknumber(L, 4);
				TweenCallback method = (TweenCallback)ToLua.CheckDelegate<TweenCallback>(L, 5);
				Ease ease = (Ease)ToLua.CheckObject(L, 6, typeof(Ease));
				worldObjectManager.CameraLookAtUnit_Duration(objKey, delay, duration, method, ease);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: WorldObject.WorldObjectManager.CameraLookAtUnit_Duration");
			}
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Same dispatch as CameraLookAtUnit, but slot 2 is a world position read by ToVector3 instead
	/// of an object key. Omitted parameters default to trace false, no callback and Ease.InQuint.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CameraLookAtPosition(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// With only the position, mgr:CameraLookAtPosition(v) becomes CameraLookAtPosition(v,
			// false, null, Ease.InQuint).
			if (num == 2)
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				Vector3 position = ToLua.ToVector3(L, 2);
				worldObjectManager.CameraLookAtPosition(position, false, null, Ease.InQuint);
				result = 0;
			}
			else if (num == 3 && TypeChecker.CheckTypes<bool>(L, 3))
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				Vector3 position = ToLua.ToVector3(L, 2);
				bool trace = LuaDLL.lua_toboolean(L, 3);
				worldObjectManager.CameraLookAtPosition(position, trace, null, Ease.InQuint);
				result = 0;
			}
			else if (num == 3 && TypeChecker.CheckTypes<float>(L, 3))
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				Vector3 position = ToLua.ToVector3(L, 2);
				float delay = (float)LuaDLL.lua_tonumber(L, 3);
				worldObjectManager.CameraLookAtPosition(position, delay, false, null, Ease.InQuint);
				result = 0;
			}
			else if (num == 4 && TypeChecker.CheckTypes<bool, TweenCallback>(L, 3))
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				Vector3 position = ToLua.ToVector3(L, 2);
				bool trace = LuaDLL.lua_toboolean(L, 3);
				TweenCallback method = (TweenCallback)ToLua.ToObject(L, 4);
				worldObjectManager.CameraLookAtPosition(position, trace, method, Ease.InQuint);
				result = 0;
			}
			else if (num == 4 && TypeChecker.CheckTypes<float, bool>(L, 3))
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				Vector3 position = ToLua.ToVector3(L, 2);
				float delay = (float)LuaDLL.lua_tonumber(L, 3);
				bool trace = LuaDLL.lua_toboolean(L, 4);
				worldObjectManager.CameraLookAtPosition(position, delay, trace, null, Ease.InQuint);
				result = 0;
			}
			else if (num == 5 && TypeChecker.CheckTypes<bool, TweenCallback, Ease>(L, 3))
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				Vector3 position = ToLua.ToVector3(L, 2);
				bool trace = LuaDLL.lua_toboolean(L, 3);
				TweenCallback method = (TweenCallback)ToLua.ToObject(L, 4);
				Ease ease = (Ease)ToLua.ToObject(L, 5);
				worldObjectManager.CameraLookAtPosition(position, trace, method, ease);
				result = 0;
			}
			else if (num == 5 && TypeChecker.CheckTypes<float, bool, TweenCallback>(L, 3))
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				Vector3 position = ToLua.ToVector3(L, 2);
				float delay = (float)LuaDLL.lua_tonumber(L, 3);
				bool trace = LuaDLL.lua_toboolean(L, 4);
				TweenCallback method = (TweenCallback)ToLua.ToObject(L, 5);
				worldObjectManager.CameraLookAtPosition(position, delay, trace, method, Ease.InQuint);
				result = 0;
			}
			else if (num == 6)
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				Vector3 position = ToLua.ToVector3(L, 2);
				float delay = (float)LuaDLL.luaL_checknumber(L, 3);
				bool trace = LuaDLL.luaL_checkboolean(L, 4);
				TweenCallback method = (TweenCallback)ToLua.CheckDelegate<TweenCallback>(L, 5);
				Ease ease = (Ease)ToLua.CheckObject(L, 6, typeof(Ease));
				worldObjectManager.CameraLookAtPosition(position, delay, trace, method, ease);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: WorldObject.WorldObjectManager.CameraLookAtPosition");
			}
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Dispatches on count only. Four slots give position, delay and maximum duration; five add a
	/// callback; six add an ease. Ease.InQuint fills in when no ease is passed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CameraLookAtPosition_Duration(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 4)
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				Vector3 position = ToLua.ToVector3(L, 2);
				float currDelay = (float)LuaDLL.luaL_checknumber(L, 3);
				// currDelay and maxDuration are both required in every branch and checked as
				// numbers.
				float maxDuration = (float)LuaDLL.luaL_checknumber(L, 4);
				worldObjectManager.CameraLookAtPosition_Duration(position, currDelay, maxDuration, null, Ease.InQuint);
				result = 0;
			}
			else if (num == 5)
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				Vector3 position = ToLua.ToVector3(L, 2);
				float currDelay = (float)LuaDLL.luaL_checknumber(L, 3);
				float maxDuration = (float)LuaDLL.luaL_checknumber(L, 4);
				// CheckDelegate wraps the Lua function in slot 5 as a TweenCallback that the
				// manager can invoke later.
				TweenCallback method = (TweenCallback)ToLua.CheckDelegate<TweenCallback>(L, 5);
				worldObjectManager.CameraLookAtPosition_Duration(position, currDelay, maxDuration, method, Ease.InQuint);
				result = 0;
			}
			else if (num == 6)
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				Vector3 position = ToLua.ToVector3(L, 2);
				float currDelay = (float)LuaDLL.luaL_checknumber(L, 3);
				float maxDuration = (float)LuaDLL.luaL_checknumber(L, 4);
				TweenCallback method = (TweenCallback)ToLua.CheckDelegate<TweenCallback>(L, 5);
				Ease ease = (Ease)ToLua.CheckObject(L, 6, typeof(Ease));
				worldObjectManager.CameraLookAtPosition_Duration(position, currDelay, maxDuration, method, ease);
				result = 0;
			}
			else
			{
				// Fewer than four or more than six slots end here.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: WorldObject.WorldObjectManager.CameraLookAtPosition_Duration");
			}
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Takes an object key string instead of a position, plus a delay, with no duration argument.
	/// Three, four and five slots add nothing, a callback, and a callback plus ease respectively.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CameraLookAtPositiont_Duration(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 3)
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				string objKey = ToLua.CheckString(L, 2);
				float currDelay = (float)LuaDLL.luaL_checknumber(L, 3);
				// Example: mgr:CameraLookAtPositiont_Duration("k", 1) becomes
				// CameraLookAtPositiont_Duration("k", 1f, null, Ease.InQuint).
				worldObjectManager.CameraLookAtPositiont_Duration(objKey, currDelay, null, Ease.InQuint);
				result = 0;
			}
			else if (num == 4)
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				string objKey = ToLua.CheckString(L, 2);
				float currDelay = (float)LuaDLL.luaL_checknumber(L, 3);
				TweenCallback method = (TweenCallback)ToLua.CheckDelegate<TweenCallback>(L, 4);
				worldObjectManager.CameraLookAtPositiont_Duration(objKey, currDelay, method, Ease.InQuint);
				result = 0;
			}
			else if (num == 5)
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				string objKey = ToLua.CheckString(L, 2);
				float currDelay = (float)LuaDLL.luaL_checknumber(L, 3);
				TweenCallback method = (TweenCallback)ToLua.CheckDelegate<TweenCallback>(L, 4);
				Ease ease = (Ease)ToLua.CheckObject(L, 5, typeof(Ease));
				worldObjectManager.CameraLookAtPositiont_Duration(objKey, currDelay, method, ease);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: WorldObject.WorldObjectManager.CameraLookAtPositiont_Duration");
			}
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Returns the camera position as a Lua vector value. It takes only the manager.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCameraPosition(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			Vector3 cameraPosition = worldObjectManager.GetCameraPosition();
			ToLua.Push(L, cameraPosition);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Returns the camera rotation as a Quaternion value. It takes only the manager.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCameraRotation(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			Quaternion cameraRotation = worldObjectManager.GetCameraRotation();
			ToLua.Push(L, cameraRotation);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Moves the camera to a position. Unlike the look-at methods it has no form without a
	/// callback, so the callback slot is always required; four slots use Ease.InQuint and five take
	/// an explicit ease.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetCameraPosition(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 4)
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				Vector3 position = ToLua.ToVector3(L, 2);
				// trace is checked as a real boolean here, whereas the type-tested branches of the
				// look-at methods read it with lua_toboolean.
				bool trace = LuaDLL.luaL_checkboolean(L, 3);
				TweenCallback method = (TweenCallback)ToLua.CheckDelegate<TweenCallback>(L, 4);
				worldObjectManager.SetCameraPosition(position, trace, method, Ease.InQuint);
				result = 0;
			}
			else if (num == 5)
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				Vector3 position = ToLua.ToVector3(L, 2);
				bool trace = LuaDLL.luaL_checkboolean(L, 3);
				TweenCallback method = (TweenCallback)ToLua.CheckDelegate<TweenCallback>(L, 4);
				Ease ease = (Ease)ToLua.CheckObject(L, 5, typeof(Ease));
				worldObjectManager.SetCameraPosition(position, trace, method, ease);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: WorldObject.WorldObjectManager.SetCameraPosition");
			}
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Moves the camera toward a position at a given speed. It has the same four- or five-slot
	/// shape as SetCameraPosition, with speed in place of trace.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int MoveCameraPosition(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 4)
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				Vector3 position = ToLua.ToVector3(L, 2);
				float speed = (float)LuaDLL.luaL_checknumber(L, 3);
				TweenCallback method = (TweenCallback)ToLua.CheckDelegate<TweenCallback>(L, 4);
				worldObjectManager.MoveCameraPosition(position, speed, method, Ease.InQuint);
				result = 0;
			}
			else if (num == 5)
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				Vector3 position = ToLua.ToVector3(L, 2);
				float speed = (float)LuaDLL.luaL_checknumber(L, 3);
				TweenCallback method = (TweenCallback)ToLua.CheckDelegate<TweenCallback>(L, 4);
				Ease ease = (Ease)ToLua.CheckObject(L, 5, typeof(Ease));
				worldObjectManager.MoveCameraPosition(position, speed, method, ease);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: WorldObject.WorldObjectManager.MoveCameraPosition");
			}
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Passes a focus limit as a Vector4 and an angle limit as a Vector2. Exactly three slots are
	/// required.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LockCameraInRange(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			Vector4 limitFocusPos = ToLua.ToVector4(L, 2);
			Vector2 limitAngle = ToLua.ToVector2(L, 3);
			worldObjectManager.LockCameraInRange(limitFocusPos, limitAngle);
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Passes only the angle limit, as a Vector2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LockDeflectionAngle(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			Vector2 limitAngle = ToLua.ToVector2(L, 2);
			worldObjectManager.LockDeflectionAngle(limitAngle);
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Passes a Vector4 range for tips. Exactly two slots are required.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LockTipsInRange(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			Vector4 tipsRange = ToLua.ToVector4(L, 2);
			worldObjectManager.LockTipsInRange(tipsRange);
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Passes a default position as a Vector3. Exactly two slots are required.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ResetDefaultPosition(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			Vector3 pos = ToLua.ToVector3(L, 2);
			worldObjectManager.ResetDefaultPosition(pos);
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Passes an object key for the camera to follow. The read-only lockCenterUnit property is
	/// exposed separately, and this binding does not read or set it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LockCameraLookAtUnit(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			string objKey = ToLua.CheckString(L, 2);
			worldObjectManager.LockCameraLookAtUnit(objKey);
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Takes only the manager. It has no key argument, so it applies to whatever the manager has
	/// locked.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnlockCameraLookAtUnit(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			worldObjectManager.UnlockCameraLookAtUnit();
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Passes a show flag for the camera. It must be a real Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetCameraShow(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			bool show = LuaDLL.luaL_checkboolean(L, 2);
			worldObjectManager.SetCameraShow(show);
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Passes a flag that switches the camera curve on or off. It must be a real Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetCameraCurveWork(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			bool curveWork = LuaDLL.luaL_checkboolean(L, 2);
			worldObjectManager.SetCameraCurveWork(curveWork);
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Returns the camera as a Transform. It is pushed as Unity object userdata, so the script can
	/// move it directly and bypass the manager's own camera methods.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCamera(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			Transform camera = worldObjectManager.GetCamera();
			ToLua.Push(L, camera);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Moves the camera along a path of points over a time length. The default ease here is
	/// Ease.Linear, not the Ease.InQuint used by the other camera methods, and the callback is null
	/// unless a sixth slot is passed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CameraPathMove(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 4)
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				// The path points are copied from the Lua array into a Vector3[].
				Vector3[] vector3Paths = ToLua.CheckStructArray<Vector3>(L, 2);
				float timeLength = (float)LuaDLL.luaL_checknumber(L, 3);
				// PathType is the DOTween enum that chooses how the points are joined, unboxed
				// with CheckObject from slot 4.
				PathType pathType = (PathType)ToLua.CheckObject(L, 4, typeof(PathType));
				worldObjectManager.CameraPathMove(vector3Paths, timeLength, pathType, Ease.Linear, null);
				result = 0;
			}
			else if (num == 5)
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				Vector3[] vector3Paths = ToLua.CheckStructArray<Vector3>(L, 2);
				float timeLength = (float)LuaDLL.luaL_checknumber(L, 3);
				PathType pathType = (PathType)ToLua.CheckObject(L, 4, typeof(PathType));
				Ease ease = (Ease)ToLua.CheckObject(L, 5, typeof(Ease));
				worldObjectManager.CameraPathMove(vector3Paths, timeLength, pathType, ease, null);
				result = 0;
			}
			else if (num == 6)
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				Vector3[] vector3Paths = ToLua.CheckStructArray<Vector3>(L, 2);
				float timeLength = (float)LuaDLL.luaL_checknumber(L, 3);
				PathType pathType = (PathType)ToLua.CheckObject(L, 4, typeof(PathType));
				Ease ease = (Ease)ToLua.CheckObject(L, 5, typeof(Ease));
				// With six slots the callback is last, after the ease, which is a different order
				// from the look-at methods where the callback comes before the ease.
				TweenCallback method = (TweenCallback)ToLua.CheckDelegate<TweenCallback>(L, 6);
				worldObjectManager.CameraPathMove(vector3Paths, timeLength, pathType, ease, method);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: WorldObject.WorldObjectManager.CameraPathMove");
			}
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Takes only the manager and forwards a view-change notice. It returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnCameraViewChange(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			worldObjectManager.OnCameraViewChange();
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Reads the camera curve at a time value and returns a float. lua_pushnumber widens it to a
	/// double, so 0.1f comes back to Lua as 0.100000001490116.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCameraCurveValue(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			float currTime = (float)LuaDLL.luaL_checknumber(L, 2);
			float num = worldObjectManager.GetCameraCurveValue(currTime);
			LuaDLL.lua_pushnumber(L, num);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Returns the curve difference between two time values. Both times are required and checked as
	/// numbers, in the order previous time then current time.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCameraCurveDelta(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			float preTime = (float)LuaDLL.luaL_checknumber(L, 2);
			float currTime = (float)LuaDLL.luaL_checknumber(L, 3);
			float num = worldObjectManager.GetCameraCurveDelta(preTime, currTime);
			LuaDLL.lua_pushnumber(L, num);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Wraps a manager method with an out parameter. CheckArgsCount demands four slots, but only
	/// slots 1 to 3 are read, so a script passes a fourth value, for example nil, that fills the
	/// out parameter's place. The call is written as local ok, pos =
	/// mgr:GetCameraPositionLookAtUnit(key, t, nil).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCameraPositionLookAtUnit(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			string unitKey = ToLua.CheckString(L, 2);
			float currTime = (float)LuaDLL.luaL_checknumber(L, 3);
			// pos receives the manager's out value. C# requires the method to assign it on every
			// path, so it is always pushed, even when the boolean is false.
			Vector3 pos;
			bool b = worldObjectManager.GetCameraPositionLookAtUnit(unitKey, currTime, out pos);
			LuaDLL.lua_pushboolean(L, b);
			ToLua.Push(L, pos);
			// Two results are returned, the boolean first and the Vector3 second.
			result = 2;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Computes a camera position for looking at a world position at a time value and returns it as
	/// a Vector3. It has no out parameter, so it returns one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCameraPoisitonLookAtPoisiton(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			Vector3 poisition = ToLua.ToVector3(L, 2);
			float currTime = (float)LuaDLL.luaL_checknumber(L, 3);
			Vector3 v = worldObjectManager.GetCameraPoisitonLookAtPoisiton(poisition, currTime);
			ToLua.Push(L, v);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Converts a value to an angle on the camera curve. With two slots invertedAngle defaults to
	/// false; with three it must be a real boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCameraCuvreAngle(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				float value = (float)LuaDLL.luaL_checknumber(L, 2);
				float num2 = worldObjectManager.GetCameraCuvreAngle(value, false);
				LuaDLL.lua_pushnumber(L, num2);
				result = 1;
			}
			else if (num == 3)
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				float value = (float)LuaDLL.luaL_checknumber(L, 2);
				bool invertedAngle = LuaDLL.luaL_checkboolean(L, 3);
				float num2 = worldObjectManager.GetCameraCuvreAngle(value, invertedAngle);
				LuaDLL.lua_pushnumber(L, num2);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: WorldObject.WorldObjectManager.GetCameraCuvreAngle");
			}
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Passes an arrive flag to the manager's tween kill. Exactly two slots are required and the
	/// flag must be a real boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int KillCameraTween(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			bool arrive = LuaDLL.luaL_checkboolean(L, 2);
			worldObjectManager.KillCameraTween(arrive);
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Changes the model for an object key. With two slots the setting is null; with three it must
	/// be a WorldModelSetting userdata, or CheckObject raises an argument error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ChangeModel(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				string objKey = ToLua.CheckString(L, 2);
				worldObjectManager.ChangeModel(objKey, null);
				result = 0;
			}
			else if (num == 3)
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				string objKey = ToLua.CheckString(L, 2);
				global::WorldObject.WorldModelSetting setting = (global::WorldObject.WorldModelSetting)ToLua.CheckObject<global::WorldObject.WorldModelSetting>(L, 3);
				worldObjectManager.ChangeModel(objKey, setting);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: WorldObject.WorldObjectManager.ChangeModel");
			}
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Sets an animation by int type. speed defaults to 1f and the callback to null when omitted,
	/// so mgr:SetAnimation("k", 2) becomes SetAnimation("k", 2, 1f, null).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetAnimation(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 3)
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				string objKey = ToLua.CheckString(L, 2);
				int aniType = (int)LuaDLL.luaL_checknumber(L, 3);
				worldObjectManager.SetAnimation(objKey, aniType, 1f, null);
				result = 0;
			}
			else if (num == 4)
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				string objKey = ToLua.CheckString(L, 2);
				int aniType = (int)LuaDLL.luaL_checknumber(L, 3);
				float speed = (float)LuaDLL.luaL_checknumber(L, 4);
				worldObjectManager.SetAnimation(objKey, aniType, speed, null);
				result = 0;
			}
			else if (num == 5)
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				string objKey = ToLua.CheckString(L, 2);
				int aniType = (int)LuaDLL.luaL_checknumber(L, 3);
				float speed = (float)LuaDLL.luaL_checknumber(L, 4);
				// The callback is wrapped as a UnityAction<int>, so when the manager invokes it,
				// control passes back into Lua with one integer argument.
				UnityAction<int> method = (UnityAction<int>)ToLua.CheckDelegate<UnityAction<int>>(L, 5);
				worldObjectManager.SetAnimation(objKey, aniType, speed, method);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: WorldObject.WorldObjectManager.SetAnimation");
			}
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Freezes an animation type at a frame. The frame is read as a float, so fractional frames
	/// such as 12.5 pass through unchanged while the type is truncated to int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int FreezeAnimation(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			string objKey = ToLua.CheckString(L, 2);
			int aniType = (int)LuaDLL.luaL_checknumber(L, 3);
			float frame = (float)LuaDLL.luaL_checknumber(L, 4);
			worldObjectManager.FreezeAnimation(objKey, aniType, frame);
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Passes a show flag for one object's shadow. Exactly three slots are required.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetUnitShadow(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			string objKey = ToLua.CheckString(L, 2);
			bool show = LuaDLL.luaL_checkboolean(L, 3);
			worldObjectManager.SetUnitShadow(objKey, show);
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Passes a horizontal flip flag for one object. Exactly three slots are required.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetFlipX(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			string objKey = ToLua.CheckString(L, 2);
			bool flip = LuaDLL.luaL_checkboolean(L, 3);
			worldObjectManager.SetFlipX(objKey, flip);
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Sets an object's rotation from Euler angles read as a Vector3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetRotation(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			string objKey = ToLua.CheckString(L, 2);
			Vector3 eulerAngle = ToLua.ToVector3(L, 3);
			worldObjectManager.SetRotation(objKey, eulerAngle);
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Plays an effect on a model at an int keyframe with a local position and rotation. With five
	/// slots effKey is null and follow is true; six supply effKey; seven also supply follow.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlayModelEffect(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 5)
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				string objKey = ToLua.CheckString(L, 2);
				int keyframe = (int)LuaDLL.luaL_checknumber(L, 3);
				Vector3 localPosition = ToLua.ToVector3(L, 4);
				Vector3 localRotation = ToLua.ToVector3(L, 5);
				// Example: mgr:PlayModelEffect("k", 3, p, r) becomes PlayModelEffect("k", 3, p, r,
				// null, true). Follow can only be turned off by passing all seven slots.
				worldObjectManager.PlayModelEffect(objKey, keyframe, localPosition, localRotation, null, true);
				result = 0;
			}
			else if (num == 6)
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				string objKey = ToLua.CheckString(L, 2);
				int keyframe = (int)LuaDLL.luaL_checknumber(L, 3);
				Vector3 localPosition = ToLua.ToVector3(L, 4);
				Vector3 localRotation = ToLua.ToVector3(L, 5);
				string effKey = ToLua.CheckString(L, 6);
				worldObjectManager.PlayModelEffect(objKey, keyframe, localPosition, localRotation, effKey, true);
				result = 0;
			}
			else if (num == 7)
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				string objKey = ToLua.CheckString(L, 2);
				int keyframe = (int)LuaDLL.luaL_checknumber(L, 3);
				Vector3 localPosition = ToLua.ToVector3(L, 4);
				Vector3 localRotation = ToLua.ToVector3(L, 5);
				string effKey = ToLua.CheckString(L, 6);
				bool follow = LuaDLL.luaL_checkboolean(L, 7);
				worldObjectManager.PlayModelEffect(objKey, keyframe, localPosition, localRotation, effKey, follow);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: WorldObject.WorldObjectManager.PlayModelEffect");
			}
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Stops one effect on a model by int keyframe. Exactly three slots are required.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StopModelEffect(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			string objKey = ToLua.CheckString(L, 2);
			int keyframe = (int)LuaDLL.luaL_checknumber(L, 3);
			worldObjectManager.StopModelEffect(objKey, keyframe);
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Stops all effects on one model, addressed only by object key.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StopModelAllEffect(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			string objKey = ToLua.CheckString(L, 2);
			worldObjectManager.StopModelAllEffect(objKey);
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Changes a model's color over a duration. With four slots there is no callback; with five the
	/// Lua function in slot 5 is wrapped as a parameterless Action.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ChangeModelColor(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 4)
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				string objKey = ToLua.CheckString(L, 2);
				// ToColor reads slot 3 as a Unity Color without a separate type check.
				Color color = ToLua.ToColor(L, 3);
				float duration = (float)LuaDLL.luaL_checknumber(L, 4);
				worldObjectManager.ChangeModelColor(objKey, color, duration, null);
				result = 0;
			}
			else if (num == 5)
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				string objKey = ToLua.CheckString(L, 2);
				Color color = ToLua.ToColor(L, 3);
				float duration = (float)LuaDLL.luaL_checknumber(L, 4);
				Action method = (Action)ToLua.CheckDelegate<Action>(L, 5);
				worldObjectManager.ChangeModelColor(objKey, color, duration, method);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: WorldObject.WorldObjectManager.ChangeModelColor");
			}
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Attaches mount parts to a model. It takes seven slots without a callback or eight with one:
	/// key, actor id, an int array of parts, a bone path string, scale and rotation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ChangeModelMount(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 7)
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				string objKey = ToLua.CheckString(L, 2);
				int actorId = (int)LuaDLL.luaL_checknumber(L, 3);
				// The parts array is converted element by element to int, so fractional entries
				// are truncated.
				int[] mountParts = ToLua.CheckNumberArray<int>(L, 4);
				string bonePath = ToLua.CheckString(L, 5);
				float scale = (float)LuaDLL.luaL_checknumber(L, 6);
				Vector3 rotation = ToLua.ToVector3(L, 7);
				worldObjectManager.ChangeModelMount(objKey, actorId, mountParts, bonePath, scale, rotation, null);
				result = 0;
			}
			else if (num == 8)
			{
				global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
				string objKey = ToLua.CheckString(L, 2);
				int actorId = (int)LuaDLL.luaL_checknumber(L, 3);
				int[] mountParts = ToLua.CheckNumberArray<int>(L, 4);
				string bonePath = ToLua.CheckString(L, 5);
				float scale = (float)LuaDLL.luaL_checknumber(L, 6);
				Vector3 rotation = ToLua.ToVector3(L, 7);
				Action method = (Action)ToLua.CheckDelegate<Action>(L, 8);
				worldObjectManager.ChangeModelMount(objKey, actorId, mountParts, bonePath, scale, rotation, method);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: WorldObject.WorldObjectManager.ChangeModelMount");
			}
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Clears mounts on one model, addressed by object key.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearModelMount(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			string objKey = ToLua.CheckString(L, 2);
			worldObjectManager.ClearModelMount(objKey);
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Sets an icon on a model slot from three strings: object key, slot path and sprite asset key,
	/// in that order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetModelSlotIcon(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			string objKey = ToLua.CheckString(L, 2);
			string slotPath = ToLua.CheckString(L, 3);
			string spriteAssetKey = ToLua.CheckString(L, 4);
			worldObjectManager.SetModelSlotIcon(objKey, slotPath, spriteAssetKey);
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Sets a model's scale from one number, narrowed to float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetModelScale(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			string objKey = ToLua.CheckString(L, 2);
			float size = (float)LuaDLL.luaL_checknumber(L, 3);
			worldObjectManager.SetModelScale(objKey, size);
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Sets an object's world position, read as a Vector3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetObjectPosition(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			string objKey = ToLua.CheckString(L, 2);
			Vector3 worldPosition = ToLua.ToVector3(L, 3);
			worldObjectManager.SetObjectPosition(objKey, worldPosition);
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Passes a freeze flag for one unit's model. It must be a real Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetUnitModelFreeze(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			string objKey = ToLua.CheckString(L, 2);
			bool isFreeze = LuaDLL.luaL_checkboolean(L, 3);
			worldObjectManager.SetUnitModelFreeze(objKey, isFreeze);
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Returns the EntitySystem.Entity for an object key as the single result, pushed as userdata.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUnitEntity(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)ToLua.CheckObject<global::WorldObject.WorldObjectManager>(L, 1);
			string objKey = ToLua.CheckString(L, 2);
			global::EntitySystem.Entity unitEntity = worldObjectManager.GetUnitEntity(objKey);
			ToLua.Push(L, unitEntity);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Serves as the __eq metamethod. Both operands are cast to UnityEngine.Object, so Unity's
	/// overloaded == applies and a destroyed object compares equal to null. If either operand is
	/// not a UnityEngine.Object, the cast throws and the comparison becomes a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check, so the cast on this line is what enforces the operand
			// type.
			UnityEngine.Object x = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool b = x == y;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Reads the nullable DateTime pause field. obj is declared before the try so the catch can
	/// hand it to toluaL_exception.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_pause(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// If the script indexes pause on a nil receiver, obj is null. The cast below still
			// succeeds, and reading the field then throws, which lands in the catch.
			obj = ToLua.ToObject(L, 1);
			global::System.Nullable<global::System.DateTime> pause = ((global::WorldObject.WorldObjectManager)obj).pause;
			// PusNullable covers both cases of the nullable value, so a script can distinguish a
			// set time from no time.
			ToLua.PusNullable<global::System.DateTime>(L, pause);
			result = 1;
		}
		catch (Exception e)
		{
			// The fixed message names the field, so a failure on a nil receiver is reported as an
			// index of pause on a nil value.
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index pause on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Returns the mapLODThings array. The script receives the GameObject[] that the field
	/// currently holds, and the setter below replaces the whole array rather than editing it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mapLODThings(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			GameObject[] mapLODThings = ((global::WorldObject.WorldObjectManager)obj).mapLODThings;
			ToLua.Push(L, mapLODThings);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mapLODThings on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Returns the moveKeys list as a List&lt;string&gt; userdata via PushSealed, not as a Lua
	/// table, so the script reads it through the List binding.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_moveKeys(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			global::System.Collections.Generic.List<string> moveKeys = ((global::WorldObject.WorldObjectManager)obj).moveKeys;
			ToLua.PushSealed(L, moveKeys);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index moveKeys on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Returns isQuit as a Lua boolean. This property has no setter in Register, so this getter is
	/// its only route from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isQuit(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			bool isQuit = ((global::WorldObject.WorldObjectManager)obj).isQuit;
			LuaDLL.lua_pushboolean(L, isQuit);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index isQuit on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Returns lockCenterUnit as a Lua string. It is read-only from Lua through this binding.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_lockCenterUnit(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			string s = ((global::WorldObject.WorldObjectManager)obj).lockCenterUnit;
			LuaDLL.lua_pushstring(L, s);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index lockCenterUnit on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Returns mapLODCount as a Lua integer, not a float, via lua_pushinteger. It is read-only from
	/// Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mapLODCount(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			int mapLODCount = ((global::WorldObject.WorldObjectManager)obj).mapLODCount;
			LuaDLL.lua_pushinteger(L, mapLODCount);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mapLODCount on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Runs on a Lua assignment such as mgr.pause = v. Slot 1 holds the object and slot 2 the new
	/// value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_pause(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)obj;
			// CheckNullable reads slot 2 as a nullable DateTime, so the field can be given a value
			// or cleared.
			global::System.Nullable<global::System.DateTime> pause = ToLua.CheckNullable<global::System.DateTime>(L, 2);
			worldObjectManager.pause = pause;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index pause on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Replaces the whole mapLODThings array with one converted from the Lua array in slot 2.
	/// CheckObjectArray raises an argument error if any element cannot be read as a GameObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mapLODThings(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)obj;
			GameObject[] mapLODThings = ToLua.CheckObjectArray<GameObject>(L, 2);
			worldObjectManager.mapLODThings = mapLODThings;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mapLODThings on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Replaces the moveKeys list. Slot 2 must already be a List&lt;string&gt; userdata, since
	/// CheckObject with that type does not convert a plain Lua table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_moveKeys(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			global::WorldObject.WorldObjectManager worldObjectManager = (global::WorldObject.WorldObjectManager)obj;
			global::System.Collections.Generic.List<string> moveKeys = (global::System.Collections.Generic.List<string>)ToLua.CheckObject(L, 2, typeof(global::System.Collections.Generic.List<string>));
			// Only the field's reference changes here. The list object passed in becomes the one
			// the manager holds, so later edits to it through Lua are visible to the manager.
			worldObjectManager.moveKeys = moveKeys;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index moveKeys on a nil value");
		}
		return result;
	}
}
